/*
 * A COM-visible list of ITaskElement items, with count, membership, add, insert and removal by
 * item or by index.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	[Guid ("0E1DCD49-B1FA-4e32-967A-69E6183241C5")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskElements
	{
		[DispId (1)] int Count  { get; }

		[DispId (2)] bool Contains(ITaskElement item);

		[DispId (3)] int Add(ITaskElement item);

		[DispId (4)] void Insert(int index, ITaskElement item);

		[DispId (5)] void Remove(ITaskElement item);

		[DispId (6)] void RemoveAt(int index);

		[DispId (7)] ITaskElement TaskElement(int index);

		/// <summary>
		/// DispId 0 makes this indexer the default member, so automation clients can write
		/// elements(i). EditorBrowsable.Never hides it from code completion, which leaves
		/// TaskElement(int) as the visible accessor.
		/// </summary>
		[DispId(0)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] ITaskElement this [int index] { get; }
	
		/// <summary>
		/// DispId -4 is the standard new-enumerator id, which lets automation clients loop over the
		/// list with For Each.
		/// </summary>
		[DispId(-4)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] IEnumerator GetEnumerator();
	}
}
