using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for the AppShellTarget proxy (manages AppShellInstanceProxy delegation for each task).
	/// </summary>
	[Guid("2C6F580D-FEE9-4419-BE2D-D1139DEFCEEB")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IAppShellTargetProxy
	{
		/// <summary>
		/// Marshaled as a bare IUnknown so any COM object can become the target of delegation.
		/// </summary>
		void SetRealTarget([MarshalAs(UnmanagedType.IUnknown)] object target);
	}
}
