/*
 * InterfaceIsDual lets COM clients call this interface through either the vtable or IDispatch. It
 * gets the shell in Initialize and describes its task type, icon handle and file basis. SelectTask
 * takes a parent window handle and returns an ITask.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	[Guid ("52D6B5B4-30FE-4930-9BE6-1822587B33A7")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[AutomationProxy(true)]
	public interface IUserSelectTaskFactory
	{
		[DispId (1)] void Initialize(IAppShell appshell);

		[DispId (2)] string TaskTypeDescription {get;}

		[DispId (3)] IntPtr TaskIcon {get;}

		[DispId (4)] bool FileBasedTask {get;}
		
		[DispId (5)] string DefaultFolder {set;}

		[DispId (6)] bool IsFactoryTypeofTask(ITask task);

		[DispId (7)] ITask SelectTask (IntPtr parentWindowHandle);

		[DispId (8)] bool AllowReportParameters { get; set;}
	}
}
