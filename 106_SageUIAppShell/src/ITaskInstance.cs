/*
 * Pairs an ITask with a process id and a window. The window title, native handle and modal flag
 * can be set, while Task and ProcessId are read-only.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("95AF3ABD-089D-40f3-AB4B-A8C75FF901A7")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskInstance
	{
		[DispId(1)] ITask Task {get;}

		[DispId(2)] int ProcessId {get;}

		[DispId(3)] string WindowTitle {get; set;}

		[DispId(4)] IntPtr WindowHandle {get;set;}

		[DispId(5)] bool IsModal{get;set;}
	}
}
