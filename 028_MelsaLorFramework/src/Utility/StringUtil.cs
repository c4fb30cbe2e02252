namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// String helpers of the query generators.
    /// </summary>
    public static class StringUtil
    {
        /// <summary>
        /// Joins two comma lists, skipping an empty side: ("GROUP BY a", "b") gives "GROUP BY a, b".
        /// </summary>
        public static string Concatenate(string first, string second)
        {
            if (string.IsNullOrWhiteSpace(first))
                return second ?? string.Empty;
            if (string.IsNullOrWhiteSpace(second))
                return first;
            return string.Format("{0}, {1}", first, second);
        }

        /// <summary>
        /// Appends a value to a separator-joined text: ("a", 1, ",") gives "a,1"; an empty text
        /// gives the value alone.
        /// </summary>
        public static string Strcat(string text, object value, string separator)
        {
            string valueText = value == null ? string.Empty : value.ToString();
            return string.IsNullOrEmpty(text) ? valueText : text + separator + valueText;
        }
    }
}
