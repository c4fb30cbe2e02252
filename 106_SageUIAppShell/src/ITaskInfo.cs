/*
 * Describes a task by a settable name and a numeric task ID, plus a security ID string that can
 * only be read.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;
	
	[Guid("39F7DEB3-F387-4ef3-8896-9ED18C3C5F2E")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskInfo 
	{
		[DispId(1)] string TaskName {get; set;}

		[DispId(2)] string SecurityID {get;}

		[DispId(3)] int SolvinorTaskID {get; set;}
	}
}
