/*
 * A COM-visible toolbar that holds IToolBarItem entries by position. Items are added with Append
 * or insertAt, found with IndexOf by ID, and removed by ID or by index. Visibility can be set for
 * the whole bar or for one owner's entries.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	[Guid ("D05B632C-A83C-4f73-BC5B-B97684A892E1")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IToolBar 
	{
		[DispId (1)] string ID { get; }

		[DispId (2)] string OwnerID { get;}

		[DispId (3)] string Name { get; }

		[DispId (4)] int Count { get; }

		[DispId (5)] bool Visible { get; set; }

		[DispId (6)] void Activate();

		[DispId (7)] void DeActivate();

		[DispId (8)] IToolBarItem Item(int index);

		[DispId (9)] int Append(IToolBarItem item);

		[DispId (10)] void insertAt(IToolBarItem item, int index);

		[DispId (11)] void Remove(string ID);

		[DispId (12)] void RemoveAt(int index);

		[DispId (13)] int IndexOf(string ID);

		/// <summary>
		/// The ownerId is the same kind of string as IToolBarItem.OwnerID.
		/// </summary>
		[DispId (14)] void SetVisibleByOwner (string ownerId, bool visible);
	}
}
