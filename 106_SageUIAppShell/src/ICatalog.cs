using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for the task catalog.
	/// </summary>
	[Guid("9BC8EA7E-B725-4530-80E9-0E9B78ADAAE7")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ICatalog
	{
		/// <summary>
		/// Gets the display name of the catalog.
		/// </summary>
		string DisplayName { get; }

		/// <summary>
		/// Gets the top level nodes of the catalog.
		/// </summary>
		ICatalogNodes CatalogNodes { get; }

		/// <summary>
		/// Gets the tree control that displays the catalog.
		/// </summary>
		[ComVisible(false)]
		TreeView Tree { get; }
	}
}
