using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Utility.Comparer;

namespace MelsaLor.Framework.Models.HierachyComparer
{
    /// <summary>
    /// Compares a fresh list with a stored one by case-insensitive name: items of the first list
    /// with no match are new, matched ones are old, and unmatched items of the second list are deleted.
    /// </summary>
    public static class ListComparer
    {
        public static CompareListResult<T> CompareTwoList<T>(List<T> list1, List<T> list2) where T : IHierarchyComparable
        {
            return Compare(list1, list2, false);
        }

        /// <summary>
        /// As CompareTwoList; matched items standing at another index are also listed as changed in position.
        /// </summary>
        public static CompareListResult<T> CompareTwoListIncludePosition<T>(List<T> list1, List<T> list2) where T : IHierarchyComparable
        {
            return Compare(list1, list2, true);
        }

        private static CompareListResult<T> Compare<T>(List<T> list1, List<T> list2, bool includePosition) where T : IHierarchyComparable
        {
            list1 = list1 ?? new List<T>();
            var remaining = new List<T>(list2 ?? new List<T>());
            var result = new CompareListResult<T> { NewItems = new List<T>(), OldItems = new List<T>(), DeletedItems = new List<T>() };
            for (var i = 0; i < list1.Count; i++)
            {
                var item = list1[i];
                var match = remaining.FirstOrDefault(x => string.Equals(x.GetName(), item.GetName(), StringComparison.CurrentCultureIgnoreCase));
                if (match == null)
                {
                    result.NewItems.Add(item);
                    continue;
                }

                if (includePosition && list2.IndexOf(match) != i)
                {
                    result.ChangedPositionItems.Add(item);
                }

                remaining.Remove(match);
                result.OldItems.Add(item);
            }

            result.DeletedItems.AddRange(remaining);
            return result;
        }
    }
}
