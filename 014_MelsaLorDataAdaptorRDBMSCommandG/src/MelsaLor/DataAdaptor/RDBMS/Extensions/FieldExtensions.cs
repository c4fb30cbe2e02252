using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.DataAdaptor.RDBMS.Extensions
{
    /// <summary>
    /// Mo Rong Cua Fiedl
    /// </summary>
    public static class FieldExtensions
    {
        /// <summary>
        /// wrap dau ngoac quanh dau cheo
        /// " (Filed) "
        /// </summary>
        public static IEnumerable<string> WrapField(this IEnumerable<string> items, string wrapText = "\"")
        {
            // Wraps each item in the same text on both sides; with the default, Name becomes
            // "Name". Nothing is escaped inside the item.
            return items.Select(t => wrapText + t + wrapText);
        }

        /// <summary>
        /// wrap dau ngoac quanh dau cheo
        /// " (Filed) "
        /// </summary>
        public static string WrapField(this string item, string wrapText = "\"")
        {
            return wrapText + item + wrapText;
        }

        /// <summary>
        /// wrap dau ngoac quanh dau cheo
        /// " (Filed) "
        /// </summary>
        public static IEnumerable<string> WrapField(this IEnumerable<string> items, string openText, string closeText)
        {
            // Uses separate opening and closing text, so [ and ] give [Name].
            return items.Select(t => openText + t + closeText);
        }

        /// <summary>
        /// wrap dau ngoac quanh dau cheo
        /// " (Filed) "
        /// </summary>
        public static string WrapField(this string item, string openText, string closeText)
        {
            return openText + item + closeText;
        }
    }
}
