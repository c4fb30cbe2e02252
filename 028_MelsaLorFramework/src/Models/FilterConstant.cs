namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// Formats used by filters and relationships.
    /// </summary>
    public static class FilterConstant
    {
        public static class QuerySource
        {
            // A query source's unique alias: its id, the delimiter, then its alias or name.
            public const string UNIQUE_ALIAS_DELIMETER = "|";
            // Joins the parts of a relationship combination key.
            public const string EQUAL_HASH = "#";
            public const string UNIQUE_ALIAS_FORMAT = "{0}" + UNIQUE_ALIAS_DELIMETER + "{1}";
        }
    }
}
