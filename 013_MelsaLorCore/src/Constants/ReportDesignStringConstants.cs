using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// Texts of the side-total group percentage: the column grid style, the empty percent, the
    /// percent-over-column-total column ({0} the field alias) and the denominator key ({0} and {2}
    /// the separator, {1} the alias, {3} the separator fields' value).
    /// </summary>
    internal static class ReportDesignStringConstants
    {
        public const string CONST_COLUMN_GRID_STYLE = GridStyle.Vertical;
        public const string CONST_NULL = null;
        public const string CONST_PART_PERCENT_OVER_COLUMN_TOTAL = "percent_over_column_total_{0}";
        public const string CONST_GROUP_PERCENT_DENOMINATOR_KEY_TEMPLATE = "{0}{1}{2}{3}";
        public const string CONST_UNDERLINE_SEPARATOR_CHARACTER = "_";
    }
}
