using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Utility.List
{
    /// <summary>
    /// List Extensions
    /// </summary>
    public static class ListUtil
    {
        /// <summary>
        /// Adds if not exist.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The list.</param>
        /// <param name="item">The item.</param>
        /// <returns>true: if added false: If it is already in the list</returns>
        public static bool AddIfNotExist<T>(this ICollection<T> list, T item)
        {
            // Contains uses the collection's own equality, so reference types without overridden
            // Equals count as duplicates only when they are the same instance.
            if (list.Contains(item))
            {
                return false;
            }
            list.Add(item);
            return true;
        }

        /// <summary>
        /// To the string by seperator.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="seperator">The seperator.</param>
        /// <param name="pattern">The pattern.</param>
        /// <returns></returns>
        public static string ToStringBySeperator(this IList<string> list, char seperator, string pattern = "'{0}'")
        {
            var sqlStringList = list.Select(x => string.Format(pattern, x))
                                        .ToList();
            // Items are joined with a comma, a space and then the separator; for example ['a','b']
            // with ';' gives "'a', ;'b'".
            return string.Join(string.Format(", {0}", seperator), sqlStringList);
        }
    }
}
