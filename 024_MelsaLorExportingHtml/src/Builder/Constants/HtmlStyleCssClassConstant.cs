namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// Names of the style definitions the grid builders look up.
    /// </summary>
    public static class HtmlStyleCssClassConstant
    {
        // The grid-wide style, kept under the empty name as the builders look it up.
        public const string DataCheckColumnValueCssClass = "";
    }
}
