using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for a catalog node that contains other nodes.
	/// </summary>
	[Guid("F69B35A6-5C01-4bc6-8FE5-5D8E0B2D4A72")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[AutomationProxy(true)]
	public interface ICatalogFolder : ICatalogNode
	{
		/// <summary>
		/// The nodes held one level below this folder.
		/// </summary>
		ICatalogNodes SubNodes { get; }
	}
}
