using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for a node within the catalog.
	/// </summary>
	[Guid("B9CBA685-3ECE-4c51-9A8C-5D2682D6382A")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[AutomationProxy(true)]
	public interface ICatalogNode
	{
		/// <summary>
		/// A display node; visibility and enabled state can only be read through this interface.
		/// </summary>
		string Text { get; }

		int IconIndex { get; }

		bool Visible { get; }

		bool Enabled { get; }
	}
}
