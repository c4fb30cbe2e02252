using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for tasks that operation from a document
	/// </summary>
	[Guid("87258756-B9E6-4204-88D1-9FEDE3602340")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IDocumentBasedTask
	{
		/// <summary>
		/// Called to initialize the task.
		/// </summary>
		/// <param name="appshell">The AppShell that is hosting the task.</param>
		/// <param name="document">A string containing the document to load.</param>
		void Initialize(
            IAppShell appshell,
            string document);

		/// <summary>
		/// Gets the currently loaded document.
		/// </summary>
		string Document { get; }
	}
}
