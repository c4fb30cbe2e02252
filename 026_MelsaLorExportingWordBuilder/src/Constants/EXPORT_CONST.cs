namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Markup of form repeaters: page break divs ({0} the break style), the outer container, the
    /// dynamic LINQ selector of a group.
    /// </summary>
    public static class EXPORT_CONST
    {
        public const string New = "it";
        public const string LineBreak = "br";
        public const string PageBreak = "style=\"page-break-after: {0}\"";
        public const string PageBreakStyleNew = "always";
        public const string PageBreakStyleAuto = "auto";
        public const string HtmlBreakMarkup = "<div style=\"page-break-after: {0}\"></div>";
        public const string DivouterHtmlFormat = "<div style=\"page-break-after: {1}\">{0}</div>";
    }
}
