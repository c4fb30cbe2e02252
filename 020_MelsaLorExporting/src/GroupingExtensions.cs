/*
 * Builds a tree of GroupResult from records held as IDictionary<string, object>. Each level groups
 * by one column, then recurses into that group's items for the next column; the last level has
 * null SubGroups. Both public overloads call one private recursive method. The first always groups
 * case-sensitively and may sort levels; the second never sorts. Keys are matched by
 * GroupKeyComparer and ordered by CompareKeys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting
{
    /// <summary>
    /// Nests report records (name-to-value dictionaries) into groups, one level per column name,
    /// in the order of the columns.
    /// </summary>
    public static class GroupingExtensions
    {
        /// <summary>
        /// Groups keep the order in which their values first appear, unless a sort of the level is
        /// given ("ASC" or "DESC").
        /// </summary>
        public static IEnumerable<GroupResult> GroupByMany<T>(this IEnumerable<T> records, IList<string> columnNames, IList<string> fieldNameAliases = null, IList<string> sorts = null)
        {
            return GroupByMany(records.Cast<object>(), columnNames, fieldNameAliases, sorts, true, 0);
        }

        /// <summary>
        /// Text values that differ only in case fall in one group unless isCaseSensitive is set.
        /// </summary>
        public static IEnumerable<GroupResult> GroupByMany<T>(this IEnumerable<T> records, IList<string> columnNames, IList<string> fieldNameAliases, bool isCaseSensitive)
        {
            return GroupByMany(records.Cast<object>(), columnNames, fieldNameAliases, null, isCaseSensitive, 0);
        }

        private static List<GroupResult> GroupByMany(IEnumerable<object> records, IList<string> columnNames, IList<string> aliases, IList<string> sorts, bool isCaseSensitive, int level)
        {
            // Recursion stops past the last column, so leaf groups get null SubGroups; a null or
            // empty column list also gives null, not an empty list.
            if (columnNames == null || level >= columnNames.Count)
            {
                return null;
            }

            var name = columnNames[level];
            var comparer = new GroupKeyComparer(isCaseSensitive);
            // GroupBy keeps groups in first-appearance order; records that are not dictionaries,
            // or that lack the column, all fall under a null key.
            var groups = records.GroupBy(r => ValueOf(r, name), comparer);
            // A missing or short sorts list leaves that level unsorted, and so does any text other
            // than ASC or DESC in any case.
            var sort = sorts != null && level < sorts.Count ? sorts[level] : null;
            if (string.Equals(sort, "ASC", StringComparison.OrdinalIgnoreCase))
            {
                groups = groups.OrderBy(g => g.Key, Comparer<object>.Create(CompareKeys));
            }
            else if (string.Equals(sort, "DESC", StringComparison.OrdinalIgnoreCase))
            {
                groups = groups.OrderByDescending(g => g.Key, Comparer<object>.Create(CompareKeys));
            }

            // ToList builds each level, and its sub-groups, immediately, so the tree is not
            // regrouped each time it is enumerated.
            return groups.Select(g => new GroupResult
            {
                Key = g.Key,
                Name = name,
                FieldNameAlias = aliases != null && level < aliases.Count ? aliases[level] : name,
                Items = g.ToList(),
                SubGroups = GroupByMany(g, columnNames, aliases, sorts, isCaseSensitive, level + 1)
            }).ToList();
        }

        private static object ValueOf(object record, string name)
        {
            var dictionary = record as IDictionary<string, object>;
            object value = null;
            return dictionary != null && name != null && dictionary.TryGetValue(name, out value) ? value : null;
        }

        private static int CompareKeys(object x, object y)
        {
            // Nulls sort first: null against 5 gives -1, 5 against null gives 1.
            if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
            // Values of the same type compare natively; mixed types such as 10 and "9" fall back
            // to ordinal text, where "10" sorts before "9".
            if (x.GetType() == y.GetType() && x is IComparable comparable) return comparable.CompareTo(y);
            return string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.Ordinal);
        }

        private sealed class GroupKeyComparer : IEqualityComparer<object>
        {
            private readonly bool isCaseSensitive;

            public GroupKeyComparer(bool isCaseSensitive)
            {
                this.isCaseSensitive = isCaseSensitive;
            }

            public new bool Equals(object x, object y)
            {
                // Case folding applies only when both values are strings: "abc" matches "ABC", but
                // a string never matches a number.
                if (!isCaseSensitive && x is string a && y is string b)
                {
                    return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
                }
                return object.Equals(x, y);
            }

            public int GetHashCode(object obj)
            {
                // The hash must agree with Equals: when folding case, strings get a
                // case-insensitive hash so "abc" and "ABC" share a bucket; null hashes to 0.
                if (obj == null) return 0;
                return !isCaseSensitive && obj is string s ? StringComparer.OrdinalIgnoreCase.GetHashCode(s) : obj.GetHashCode();
            }
        }
    }
}
