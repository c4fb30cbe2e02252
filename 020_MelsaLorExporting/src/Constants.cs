namespace MelsaLor.Exporting
{
    /// <summary>
    /// Patterns of the tokens in a custom link and names of the total rows.
    /// </summary>
    public static class Constants
    {
        // A token "<[Field]>" of a custom URL; {0} names the group that holds the field.
        public const string TokenRegexPattern = @"(?<{0}>[^\]=]+)";
        public const string TokenKeyGroup = "tokenKey";
        // A token "<[=ReportPart]>" that points at another report part.
        public const string EqualReportPartRegexPattern = @"=[^\]]+";
        public const string GrandTotalString = "GrandTotal";
        // The grid part property that splits a drill-down grid on page breaks.
        public const string SplitOnPageBreaks = "SplitOnPageBreaks";
    }
}
