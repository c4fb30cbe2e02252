// The job advanced search view (PJ job list with its status and PJ settings flags) that PJMJobSQLRepository.JobAdvancedSearch reads, in the generated form of its sibling views.
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;

namespace Sage.ALLAREL.dbo
{
	public partial class PJJobAdvancedSearch
	{

		/// <summary>
		/// Wraps a List of rows, passing each member straight through, and adds TotalRowCount. The
		/// debugger display shows both the loaded Count and TotalRowCount.
		/// </summary>
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			/// <summary>
			/// Public and readonly: the reference is fixed once construction ends, but anyone can
			/// change its contents. Every member below works on this one list.
			/// </summary>
			public readonly List<PJJobAdvancedSearch> list = new List<PJJobAdvancedSearch>();

			public EnhancedList() { }
			/// <summary>
			/// Only presizes storage and adds no items. A negative capacity throws from List.
			/// </summary>
			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}
			/// <summary>
			/// Stores the caller's list as is, without copying, so changes made through either
			/// reference show in both.
			/// </summary>
			public EnhancedList(List<PJJobAdvancedSearch> other)
			{
				this.list = other;
			}

			public void Add(PJJobAdvancedSearch item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<PJJobAdvancedSearch> items)
			{
				list.AddRange(items);
			}

			/// <summary>
			/// Needs the list already sorted by the same ordering. A miss returns the bitwise
			/// complement of the insertion point, so an item that belongs at index 2 gives ~2 = -3.
			/// Without a comparer, List uses the default comparer and throws
			/// InvalidOperationException if the element type has no ordering.
			/// </summary>
			public int BinarySearch(PJJobAdvancedSearch item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(PJJobAdvancedSearch item, IComparer<PJJobAdvancedSearch> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, PJJobAdvancedSearch item, IComparer<PJJobAdvancedSearch> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}

			/// <summary>
			/// Setting a value below Count throws ArgumentOutOfRangeException.
			/// </summary>
			public int Capacity
			{
				get
				{
					return list.Capacity;
				}
				set
				{
					list.Capacity = value;
				}
			}

			public void Clear()
			{
				list.Clear();
			}

			public bool Contains(PJJobAdvancedSearch item)
			{
				return list.Contains(item);
			}

			public void CopyTo(PJJobAdvancedSearch[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(PJJobAdvancedSearch[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, PJJobAdvancedSearch[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}

			/// <summary>
			/// Counts only the rows held in memory, which can be fewer than TotalRowCount.
			/// </summary>
			public int Count
			{
				get
				{
					return list.Count;
				}
			}

			public bool Exists(Predicate<PJJobAdvancedSearch> match)
			{
				return list.Exists(match);
			}

			/// <summary>
			/// Gives null when nothing matches, because the element is a reference type.
			/// </summary>
			public PJJobAdvancedSearch Find(Predicate<PJJobAdvancedSearch> match)
			{
				return list.Find(match);
			}

			/// <summary>
			/// Returns a plain List, so TotalRowCount is not carried over.
			/// </summary>
			public List<PJJobAdvancedSearch> FindAll(Predicate<PJJobAdvancedSearch> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<PJJobAdvancedSearch> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<PJJobAdvancedSearch> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<PJJobAdvancedSearch> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public PJJobAdvancedSearch FindLast(Predicate<PJJobAdvancedSearch> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<PJJobAdvancedSearch> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<PJJobAdvancedSearch> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<PJJobAdvancedSearch> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<PJJobAdvancedSearch> action)
			{
				list.ForEach(action);
			}

			/// <summary>
			/// Returns List's struct enumerator, so foreach binds by pattern. The class declares no
			/// IEnumerable, so LINQ needs the inner list or the implicit conversion.
			/// </summary>
			public List<PJJobAdvancedSearch>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			/// <summary>
			/// A shallow copy as a plain List: the rows themselves are shared, not cloned.
			/// </summary>
			public List<PJJobAdvancedSearch> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(PJJobAdvancedSearch item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(PJJobAdvancedSearch item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(PJJobAdvancedSearch item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, PJJobAdvancedSearch item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<PJJobAdvancedSearch> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(PJJobAdvancedSearch item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(PJJobAdvancedSearch item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(PJJobAdvancedSearch item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			/// <summary>
			/// Removes only the first equal item and returns false if there is none.
			/// </summary>
			public bool Remove(PJJobAdvancedSearch item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<PJJobAdvancedSearch> match)
			{
				return list.RemoveAll(match);
			}

			public void RemoveAt(int index)
			{
				list.RemoveAt(index);
			}

			public void RemoveRange(int index, int count)
			{
				list.RemoveRange(index, count);
			}

			public void Reverse()
			{
				list.Reverse();
			}

			public void Reverse(int index, int count)
			{
				list.Reverse(index, count);
			}

			/// <summary>
			/// List.Sort is not stable, so rows that compare equal may change places.
			/// </summary>
			public void Sort()
			{
				list.Sort();
			}

			public void Sort(Comparison<PJJobAdvancedSearch> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<PJJobAdvancedSearch> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<PJJobAdvancedSearch> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public PJJobAdvancedSearch[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<PJJobAdvancedSearch> match)
			{
				return list.TrueForAll(match);
			}

			/// <summary>
			/// Yields the inner list itself, not a copy. A null EnhancedList throws
			/// NullReferenceException here.
			/// </summary>
			public static implicit operator List<PJJobAdvancedSearch>(EnhancedList eList)
			{
				return eList.list;
			}

			/// <summary>
			/// Only stored. Nothing in this class sets it or ties it to Count.
			/// </summary>
			public long TotalRowCount { get; set; }

		}
	}
}
