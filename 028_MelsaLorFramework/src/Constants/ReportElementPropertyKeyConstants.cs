/*
 * Gathers the property and JSON node keys the exporters look up. Some are written here and the
 * rest are taken from StyleConstants, so the same key text is shared.
 */
namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Keys of a report element's properties and of the JSON nodes inside them that the exporters read.
    /// </summary>
    public static class ReportElementPropertyKeyConstants
    {
        public const string CONDITIONAL_FORMATTING = "conditionalFormatting";
        public const string DESIGNER_OPTIONS = "designerOptions";
        public const string FORMATTING_OPTIONS = "formattingOptions";
        public const string DATA_INSTANCE = "dataInstance";
        public const string DATA_TYPE = StyleConstants.DataType;
        public const string TOTAL_FORMATS = "totalFormats";
        public const string TEXT = StyleConstants.Text;
        public const string OBJ_FORMATTING = "objFormatting";
        public const string OBJ_FORMATTING_COLOR = StyleConstants.Color;
        public const string OBJ_FORMATTING_BACKGROUND = StyleConstants.Background;
        public const string OBJ_FORMATTING_BKGND_COLOR = StyleConstants.BackgroundColor;
        public const string OBJ_FORMATTING_COLOR_VALUE = StyleConstants.Value;
        public const string OBJ_FORMATTING_COLOR_RANGE_VALUE = StyleConstants.RangeValue;
        public const string OBJ_FORMATTING_COLOR_RANGE_PERCENT = StyleConstants.RangePercent;
        /// <summary>
        /// TEXT and RULE_TITLE are both StyleConstants.Text, and RULE_VALUE and
        /// OBJ_FORMATTING_COLOR_VALUE are both StyleConstants.Value. Each is one key under two
        /// names, one for each node it is read in, so changing StyleConstants changes both.
        /// </summary>
        public const string RULE_TITLE = StyleConstants.Text;
        public const string RULE_VALUE = StyleConstants.Value;
        public const string VALUE_RANGE_FROM = StyleConstants.From;
        public const string VALUE_RANGE_TO = StyleConstants.To;
    }
}
