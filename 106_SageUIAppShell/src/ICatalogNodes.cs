/*
 * Declares a catalog node collection that offers both Count-plus-Item indexing and GetEnumerator,
 * so callers can walk the same nodes by position or by enumeration.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Represents a collection of catalog nodes.
	/// </summary>
	[Guid("CF8E9D8C-01A0-4cc0-842C-CFB0FE7BA1DB")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[AutomationProxy(true)]
	public interface ICatalogNodes
	{
		int Count { get; }

		ICatalogNode Item(int index);

		IEnumerator GetEnumerator();
	}
}
