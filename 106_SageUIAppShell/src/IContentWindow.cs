using System;
using System.Runtime.InteropServices;

using Sage.Reflection;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for a ContentWindow object
	/// </summary>
	[Guid("D7B7CDF3-6212-4bd6-8B18-81A6752BEA18")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IContentWindow 
	{
		/// <summary>
		/// Unique string identifying the content window instance.
		/// </summary>
		string ID { get;}


		/// <summary>
		/// Initializes a content window instance.  The page should not do UI initialization
		/// more complex than simple assignments because at this point the host container is 
		/// not initialized.
		/// </summary>
		/// <param name="appshell"></param>
		void Initialize(IAppShell appshell);
        /// <summary>
        /// Same purpose as Initialize, but also passes an argument string to the window; the same
        /// limit applies, so the host container is not yet initialized.
        /// </summary>
        void InitializeWithArguments(IAppShell appshell, string arguments);

        /// <summary>
		/// Gets the name of the page.
		/// </summary>
		string GetName();


		/// <summary>
		/// Gets the window handle of the page
		/// </summary>
		int GetWindow();

		
		/// <summary>
		/// Gets an icon image for the content window we are using
		/// </summary>
		int GetIcon();


		/// <summary>
		/// Updates the window caption.
		/// 
		/// Caption updates occur when activation changes or other window related events occur.
		/// this is usually where documentname changes or desktop name changes would be reflected.
		/// </summary>
		string GetDocumentName();


		/// <summary>
		/// Called to hide the window, typically occurs when a user crosses a desktop border.
		/// </summary>
		void Hide();


		/// <summary>
		/// Called to show the window (occurs when user returns from another desktop using
		/// and entry in the window menu).
		/// </summary>
		void Show();


		/// <summary>
		/// Called to ask if the control can be closed.
		/// </summary>
		/// <returns>Return false to stop the close operation, 
		/// return true to allow the window to close cleanly.</returns>
		bool CanClose();


		/// <summary>
		/// Called by the content window container to request the window
		/// to close itself.  The CotnentWindow is expected to release all references to 
		/// objects owned by the container and completely release itself out of memory.
		/// </summary>
		void Close();	


		/// <summary>
		/// Called to determine if the contents can be hidden by the desktop during operations
		/// that would "switch the desktop".  This determines if content windows are to
		/// close or persist when users switch the active desktop.
		/// </summary>
		bool CanHide();
	}

}
