/*
 * Receives the shell in Iniitialize and exposes its ITaskElements as Tasks, the default member
 * (DispId 0).
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	[Guid ("C1332B79-25FF-4520-81F7-76656595BDFE")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskProvider
	{
		[DispId (1)] void Iniitialize (IAppShell appshell);

		[DispId (0)] ITaskElements Tasks {get;}
	}
}
