namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Texts and styles of the pivot grid's grand-total rows.
    /// </summary>
    public static class InputParamConstant
    {
        public const string SummaryGrandTotal = "Grand Total";
        public const string SummaryTotalStringFormat = "{0} {1}";
        public const string FontWeightHigh = StyleConstants.Bold;
        public const string ColorBlack = "black";
        public const string FontStyleItalic = StyleConstants.Italic;
    }
}
