/*
 * Strings that sub-total commands are composed from. FilterFormat and SubTotalUnionAllFormat wrap
 * an inner command as a derived table, GroupByFormat and TotalRowSelectFormat append clauses, and
 * UnionAllFormat joins the per-set selects.
 */
namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// Formats of the sub-total commands (one grouped select per grouping set, joined by UNION ALL).
    /// </summary>
    public static class SubTotalGeneratorFormat
    {
        public const string MappingFormat = "{0} {1}";
        public const string BlankSortOrder = "";
        public const string Ascending = "ASC";
        public const string UnionAllFormat = " UNION ALL ";
        public const string CommaFormat = ", ";
        public const string DoubleQuote = "\"";
        public const string IndentifierSymbol = "\"";
        public const string FilterFormat = "SELECT {0} FROM ({1}) SubTotalResult";
        public const string TotalRowSelectFormat = " ORDER BY {0}";
        public const string GroupByFormat = " GROUP BY {0}";
        /// <summary>
        /// {2} is appended straight onto the alias, so 1 gives "SubTotalSource1".
        /// </summary>
        public const string SubTotalUnionAllFormat = "SELECT {0} FROM ({1}) SubTotalSource{2}";
        public const string DefaultIndexFormat = "{0} AS {1}";
        public const string DefaultSubTotalExpression = "SUM";
        /// <summary>
        /// Stands in a select list where no function applies.
        /// </summary>
        public const string FunctionCommandNA = "NULL";
    }
}
