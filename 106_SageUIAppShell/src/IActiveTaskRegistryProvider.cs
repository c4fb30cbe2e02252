using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for objects that can provide an active task registry
	/// </summary>
	[Guid("289B1CD7-9FEC-4ce5-ABC6-8F525ABA927D")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IActiveTaskRegistryProvider
	{
		/// <summary>
		/// Retrieves the active task registry instance
		/// </summary>
		IActiveTaskRegistry ActiveTaskRegistry { get; }
	}
}
