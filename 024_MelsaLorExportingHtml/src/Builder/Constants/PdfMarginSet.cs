namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// Page margins of the PDF rendering of the HTML page, in points.
    /// </summary>
    public static class PdfMarginSet
    {
        public const float Top = 15;
        public const float Bottom = 15;
    }

    /// <summary>
    /// Base heights of the page header and footer, in points.
    /// </summary>
    public static class HeaderFooterMarginSet
    {
        public const double Header = 10;
        public const double Footer = 10;
    }
}
