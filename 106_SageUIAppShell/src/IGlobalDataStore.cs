using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Proivdes read/write access to the global data available across the desktop.
	/// </summary>
	[Guid("1439F197-5B0E-43d9-864D-4F151990F979")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[AutomationProxy(true)]
	public interface IGlobalDataStore
	{
		/// <summary>
		/// All members key data by a string ID; Contains lets callers test for an entry before
		/// adding or reading it.
		/// </summary>
		void AddData(string ID, object data);

		void UpdateData(string ID, object data);

		object GetData(string ID);

		void RemoveData(string ID);

		bool Contains(string ID);
	}
}
