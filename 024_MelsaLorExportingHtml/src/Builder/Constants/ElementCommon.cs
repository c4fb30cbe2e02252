namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// CSS class names of the exported grid tables and their rows.
    /// </summary>
    public static class ElementCommon
    {
        public const string HtmlTableClassName = "exported-report-table";
        public const string HtmlTableTrClassName = "exported-report-row";
    }
}
