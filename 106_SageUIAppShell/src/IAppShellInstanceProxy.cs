using System;
using System.Runtime.InteropServices;

using Sage.Messaging;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Proxy provided by every instance of a task.
	/// </summary>
	[Guid("E606F767-8912-4adb-AD06-59518EDFA761")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[AutomationProxy(true)]
	public interface IAppShellInstanceProxy
	{
		/// <summary>
		/// Connects the appshell proxy to another instance of a proxy
		/// </summary>
		void Connect(string instanceID);

		/// <summary>
		/// Used for message broadcasting within the current local instance.
		/// </summary>
		string SendShellMessage(string xmlMessage, object attachment);

		/// <summary>
		/// Used for message broadcasting within the current local instance.
		/// </summary>
		void PostShellMessage(string xmlMessage, object attachment, IPostMessageReturn messageSender);

		/// <summary>
		/// Used for message broadcasting between all instances of the application (could contain many instances within aggregate task).
		/// </summary>
		string SendShellBroadcastMessage(string xmlMessage, object attachment);

		/// <summary>
		/// Used for message broadcasting between all instances of the application (could contain many instances within aggregate task).
		/// </summary>
		void PostShellBroadcastMessage(string xmlMessage, object attachment, IPostMessageReturn messageSender);

		/// <summary>
		/// Register the message target for this instance.
		/// </summary>
		void RegisterMessageTarget(string messageID, [MarshalAs(UnmanagedType.IUnknown)] object messageTarget);

		/// <summary>
		/// Unregister the message target for this instance.
		/// </summary>
		void UnRegisterMessageTarget(string messageID, [MarshalAs(UnmanagedType.IUnknown)] object messageTarget);

		/// <summary>
		/// Retrieves the theme information from the shell
		/// </summary>
		string GetThemeInfo(string type);

		/// <summary>
		/// Retrieves the window handle
		/// </summary>
		int WindowHandle { get; }
	}
}
