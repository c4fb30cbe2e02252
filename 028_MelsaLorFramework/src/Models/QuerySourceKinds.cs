namespace MelsaLor.Framework.Models
{
    public partial class QuerySource
    {
        /// <summary>
        /// The query source types, as the schema loaders store them in Type.
        /// </summary>
        public static class QuerySourceConstants
        {
            public const string Table = "Table";
            public const string View = "View";
            public const string SP = QuerySourceType_Procedure;
            public const string TableFunction = "Function";
        }

        /// <summary>
        /// Positions of the query source types in a category's per-type counts.
        /// </summary>
        public static class Index
        {
            public const int Table = 0;
            public const int SP = 1;
            public const int View = 2;
            public const int TableFunction = 3;
        }
    }
}
