/*
 * Holds HTML attribute names as string constants so markup-building code can share one spelling of
 * each, rather than repeating literals.
 */
namespace MelsaLor.Exporting.Html.Builder
{
    public static class HtmlAttributes
    {
        public const string AriaExpanded = "aria-expanded";

        public const string Style = "style";

        public const string DataContainer = "data-container";

        public const string Title = "title";

        public const string Colspan = "colspan";

        public const string RowSpan = "rowspan";

        public const string CellSpacing = "cellspacing";

        public const string CellPadding = "cellpadding";

        public const string Valign = "valign";

        public const string Height = "height";

        public const string Width = "width";

        /// <summary>
        /// Unlike the earlier entries, this and BorderTop are CSS property names for use in a style
        /// value, not HTML attributes.
        /// </summary>
        public const string BorderLeft = "border-left";

        public const string BorderTop = "border-top";
    }
}
