namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// HTML tag and attribute names of the grid builders.
    /// </summary>
    public static class HtmlTagConstant
    {
        public const string DIV = "div";
        public const string TABLE = "table";
        public const string TBODY = "tbody";
        public const string TR = "tr";
        public const string TD = "td";
        public const string STYLE = "style";
        public const string COLSPAN = "colspan";
        // Name given to data cells.
        public const string DATA = "data";
        public const string EMPTY = "&nbsp;";
    }
}
