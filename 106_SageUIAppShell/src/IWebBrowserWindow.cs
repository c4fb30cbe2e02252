/*
 * Gives COM clients one method, ResetOrginalPage, through an IUnknown-based interface.
 */
namespace Sage.UI.AppShell
{
using System;
using System.Runtime.InteropServices;

	[Guid("F69CF745-E802-426f-BB32-67EC44A46FE8")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IWebBrowserWindow
	{
		[DispId(1)] void ResetOrginalPage();
	}
}
