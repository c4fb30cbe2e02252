using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Description of IMenuElement
	/// </summary>
	[Guid("5F6ED27B-5596-4824-953F-7806C6315FF6")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IMenuElement
	{
		/// <summary>
		/// Unique ID for reference to the owner who owns a given element.
		/// </summary>
		string ID {  get; }


		/// <summary>
		/// Gets the OwnerID of the speicific parent who owns a given element
		/// </summary>
		string OwnerID { get; }
	}
}
