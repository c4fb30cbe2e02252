using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;

namespace Sage.ALLAREL.dbo
{
	public partial class EQM_MASTER__EQUIPMENT_FORLIST
	{

		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<EQM_MASTER__EQUIPMENT_FORLIST> list = new List<EQM_MASTER__EQUIPMENT_FORLIST>();

			public EnhancedList() { }
			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}
			public EnhancedList(List<EQM_MASTER__EQUIPMENT_FORLIST> other)
			{
				this.list = other;
			}

			public void Add(EQM_MASTER__EQUIPMENT_FORLIST item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<EQM_MASTER__EQUIPMENT_FORLIST> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(EQM_MASTER__EQUIPMENT_FORLIST item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(EQM_MASTER__EQUIPMENT_FORLIST item, IComparer<EQM_MASTER__EQUIPMENT_FORLIST> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, EQM_MASTER__EQUIPMENT_FORLIST item, IComparer<EQM_MASTER__EQUIPMENT_FORLIST> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}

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

			public bool Contains(EQM_MASTER__EQUIPMENT_FORLIST item)
			{
				return list.Contains(item);
			}

			public void CopyTo(EQM_MASTER__EQUIPMENT_FORLIST[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(EQM_MASTER__EQUIPMENT_FORLIST[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, EQM_MASTER__EQUIPMENT_FORLIST[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}

			public int Count
			{
				get
				{
					return list.Count;
				}
			}

			public bool Exists(Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
			{
				return list.Exists(match);
			}

			public EQM_MASTER__EQUIPMENT_FORLIST Find(Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
			{
				return list.Find(match);
			}

			public List<EQM_MASTER__EQUIPMENT_FORLIST> FindAll(Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public EQM_MASTER__EQUIPMENT_FORLIST FindLast(Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<EQM_MASTER__EQUIPMENT_FORLIST> action)
			{
				list.ForEach(action);
			}

			public List<EQM_MASTER__EQUIPMENT_FORLIST>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<EQM_MASTER__EQUIPMENT_FORLIST> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(EQM_MASTER__EQUIPMENT_FORLIST item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(EQM_MASTER__EQUIPMENT_FORLIST item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(EQM_MASTER__EQUIPMENT_FORLIST item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, EQM_MASTER__EQUIPMENT_FORLIST item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<EQM_MASTER__EQUIPMENT_FORLIST> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(EQM_MASTER__EQUIPMENT_FORLIST item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(EQM_MASTER__EQUIPMENT_FORLIST item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(EQM_MASTER__EQUIPMENT_FORLIST item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(EQM_MASTER__EQUIPMENT_FORLIST item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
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

			public void Sort()
			{
				list.Sort();
			}

			public void Sort(Comparison<EQM_MASTER__EQUIPMENT_FORLIST> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<EQM_MASTER__EQUIPMENT_FORLIST> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<EQM_MASTER__EQUIPMENT_FORLIST> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public EQM_MASTER__EQUIPMENT_FORLIST[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<EQM_MASTER__EQUIPMENT_FORLIST> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<EQM_MASTER__EQUIPMENT_FORLIST>(EnhancedList eList)
			{
				return eList.list;
			}

			public long TotalRowCount { get; set; }

		}
	}
}
