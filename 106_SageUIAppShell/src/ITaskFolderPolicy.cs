/*
 * Gives COM clients a single read-only Boolean, ValueForFolder, through an IUnknown-based
 * interface.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("32BDFB66-4528-45a4-B338-CF81BC70E944")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskFolderPolicy 
	{
		[DispId(1)] bool ValueForFolder{get;}
	}
}
