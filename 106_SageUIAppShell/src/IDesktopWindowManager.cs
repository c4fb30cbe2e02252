/*
 * Declares operations to open another desktop from argument strings and to keep a register of
 * desktop windows, each keyed by ID with a title, returned together as a single string.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Provides access to a desktopwindow manager
	/// </summary>
	[Guid("AAB9C659-D012-4c71-ABFD-F232931BB002")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IDesktopWindowManager
	{
		void OpenANewDesktop(string[] arguments);
		void RegisterDesktopWindow(string ID, string windowTitle);
		void UnRegisterDesktopWindow(string ID);
		string GetRegisteredWindowList();
	}
}
