/*
 * Element and formatting names for export data, as hyphenated lower-case strings such as
 * "value-element" or "sub-total". DefaultValue is the string "0". SubTotalFormating and
 * SideTotalFormating lack the -formating suffix the other two formatting names carry.
 */
namespace MelsaLor.Framework.Constants
{
    public static class ExportDataType
    {
        #region Constants

        public const string ValueElement = "value-element";

        public const string ColumnElement = "column-element";

        public const string RowElement = "row-element";

        public const string SeparatorElement = "separator-element";

        public const string DataFormating = "data-formating";

        public const string HeaderFormating = "header-formating";

        /// <summary>
        /// The default value
        /// </summary>
        public const string DefaultValue = "0";

        public const string SubTotalFormating = "sub-total";

        public const string SideTotalFormating = "side-total";
        #endregion
    }
}
