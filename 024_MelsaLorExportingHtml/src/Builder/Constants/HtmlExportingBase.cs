namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// Defaults of the HTML export.
    /// </summary>
    public static class HtmlExportingBase
    {
        public const string DefaultTableAlternativeRowColor = "#F2F2F2";

        public static class HtmlTag
        {
            public const string Image = "img";
        }
    }
}
