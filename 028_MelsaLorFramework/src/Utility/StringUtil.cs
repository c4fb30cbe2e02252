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
    }
}
