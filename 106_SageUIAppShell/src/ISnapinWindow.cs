using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{

	/// <summary>
	/// Interface for snapin windows
	/// </summary>
	[Guid("7DFC9CB0-3F9F-43c4-B9AC-BB9AC8F16F95")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ISnapinWindow
	{
		/// <summary>
		/// Unique identification string for the snapin.
		/// </summary>
		string ID { get; }

		/// <summary>
		/// Get the caption of the Window.  This is usually the same
		/// as the docked window side caption, but can be different if desired.
		/// </summary>
		string WindowCaption { get; }

		/// <summary>
		/// Retrieve the Window Description. Typically this is only used in task detail panels.
		/// </summary>
		string Description { get; }

		/// <summary>
		/// Get the unique Windows ID of the Window.  For user controls
		/// you can use the .Handle.ToInt32() member to retreive this ID.
		/// </summary>
		int WindowHandle { get; }

		/// <summary>
		/// Get the IconIndex into the application shells small image list for the window.
		/// </summary>
		int IconIndex { get; }

		/// <summary>
		/// Called to initialize the object.  The host desktop will initialize the snapins
		/// AFTER creating the AppShell and after the client calls theShell.Initialize()
		/// </summary>
		/// <param name="appshell"></param>
		void Initialize(IAppShell appshell);

		/// <summary>
		/// Determines if the window is visible or hidden.
		/// </summary>
		bool IsVisible { get; set; }

		/// <summary>
		/// Called to signal the window that the shell is about to close.
		/// </summary>
		void PrepareToClose();

		/// <summary>
		/// Handles serialization of data within the window
		/// </summary>
		string Xml { get; }

		/// <summary>
		/// Default Size of the snapin window
		/// </summary>
		ISize DefaultWindowSize {get;}

		/// <summary>
		/// Default dock position of the snapin window
		/// </summary>
		DockPosition DefaultWindowPosition { get; }
	
	}
	
	/// <summary>
	/// Enumberation for available dock positions.
	/// </summary>
	public enum DockPosition
	{
		/// <summary>
		/// Values take default numbering from 0 (Top) to 3 (Right), so reordering them changes any
		/// stored number.
		/// </summary>
		Top,
		Bottom,
		Left,
		Right
	}
}
