/*
 * Collects the names and templates the HTML page layout writes: tag and attribute names, CSS
 * properties and values, class names, filter summary markup, the JSON keys and item types of page
 * header and footer items, regular expressions, and sizes. The format strings are filled by
 * position, so a caller's argument order must match the placeholders shown here. Several values
 * appear under two names, and either name gives the same text.
 */
namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// Tag, attribute, class and JSON key names, formats and sizes of the HTML page layout.
    /// </summary>
    public static class HtmlTagConstants
    {
        // Tags and attributes.
        public const string Div = "div";
        /// <summary>
        /// Table, row and data cell tag names.
        /// </summary>
        public const string TagTable = "table";
        public const string TagTableRow = "tr";
        public const string TagTableChildren = "td";
        public const string HtmlTagImage = "img";
        public const string ImgSrc = "src";
        public const string StyleAttr = "style";
        /// <summary>
        /// HTML5 elements that hold the page header and the page footer.
        /// </summary>
        public const string DashboardHeaderHtmlTag = "header";
        public const string DashboardFooterHtmlTag = "footer";

        // CSS properties and values.
        public const string Width = "width";
        public const string Height = "height";
        /// <summary>
        /// Same text as Width.
        /// </summary>
        public const string StyleWidth = "width";
        public const string StyleMinWidth = "min-width";
        public const string StyleMaxHeight = "max-height";
        public const string StyleMargin = "margin";
        public const string StyleMarginZero = "0";
        public const string StyleOverflow = "overflow";
        public const string StyleOverflowHidden = "hidden";
        public const string StyleBorder = "border";
        public const string StylePageBreak = "page-break-after";
        /// <summary>
        /// StyleFullWidth and StyleWidthHundredPercent give the same value.
        /// </summary>
        public const string StyleFullWidth = "100%";
        public const string StyleWidthHundredPercent = "100%";
        /// <summary>
        /// The property name that fits the first slot of FormatLineStyle.
        /// </summary>
        public const string LineStyleBorder = "border-top";

        // Formats: {0} a size in pixels; a border of {0} colour, {1} thickness, {2} line style.
        public const string FormatPixel = "{0}px";
        /// <summary>
        /// Same text as FormatPixel: 12 gives "12px".
        /// </summary>
        public const string PatternPixelDetail = "{0}px";
        /// <summary>
        /// The colour is the first argument but comes last in the output: ("#000000", 1, "solid")
        /// gives "1px solid #000000".
        /// </summary>
        public const string FormatBorder = "{1}px {2} {0}";
        /// <summary>
        /// {0} is a CSS property such as LineStyleBorder, {1} the colour, {2} the thickness and {3}
        /// the style: ("border-top", "#000000", 2, "dashed") gives "border-top:2px dashed
        /// #000000;".
        /// </summary>
        public const string FormatLineStyle = "{0}:{2}px {3} {1};";
        /// <summary>
        /// With ClassDataRow as the argument this gives class="data-row".
        /// </summary>
        public const string FormatDetailConco = "class=\"{0}\"";
        /// <summary>
        /// With ImageMimeType as {0} and the base64 text as {1}, this gives a data URI that starts
        /// with data:image/png;base64,.
        /// </summary>
        public const string ImageBase64Format = "data:{0};base64,{1}";
        public const string ImageMimeType = "image/png";

        // Class and name attributes of the exported tags.
        public const string ClassExportedHeaderFooter = "exported-header-footer";
        public const string ClassExportedReportFilter = "exported-report-filter";
        public const string ClassExportedReportNormalText = "exported-report-normal-text";
        public const string ClassExportedReportPart = "exported-report-part";
        public const string ClassExportReportContent = "export-report-content";
        public const string ClassTableOption = "table-option";
        public const string ClassDataRow = "data-row";
        /// <summary>
        /// Unlike the other class names, this one has no exported- or export- prefix.
        /// </summary>
        public const string ClassChartReportPart = "imgTag";
        public const string ClassHorizontalLine = "horizontal-line";
        public const string ClassVerticalLine = "vertical-line";

        // The filter summary: {0} the label text; a field's style class {0} and text {1}.
        public const string BidFilter = "FilterInfoLabel";
        /// <summary>
        /// The name attribute holds the same text as ClassExportedReportFilter.
        /// </summary>
        public const string BidFilterText = "<div name=\"exported-report-filter\">{0}</div>";
        /// <summary>
        /// ("label", "Region") gives &lt;span class="filter-field-label"&gt;Region&lt;/span&gt;.
        /// </summary>
        public const string BidFilterFieldTemplateStyle = "<span class=\"filter-field-{0}\">{1}</span>";

        // Header and footer items (the JSON of the page header and footer).
        public const string JsonKeyVisible = "visible";
        public const string JsonKeyType = "type";
        public const string JsonKeyField = "field";
        public const string JsonKeyPositionX = "positionX";
        public const string JsonKeyPositionY = "positionY";
        public const string JsonKeyImageUrl = "imageUrl";
        public const string JsonKeyColor = "color";
        public const string JsonKeyThickness = "thickness";
        public const string JsonKeyLineStyle = "lineStyle";
        /// <summary>
        /// Values of the type key.
        /// </summary>
        public const string ItemTypePageNumber = "pageNumber";
        public const string ItemTypeTextbox = "textbox";
        public const string ItemTypeLabel = "label";
        public const string ItemTypeLogo = "logo";
        public const string ItemTypeLine = "line";
        public const string ItemTypeHorizontalLine = "horizontalLine";
        public const string ItemTypeVerticalLine = "verticalLine";
        /// <summary>
        /// Values of the field key.
        /// </summary>
        public const string FieldReportName = "reportName";
        public const string FieldTimestamp = "timestamp";
        public const string FieldUserName = "userName";
        public const string FieldTenantName = "tenantName";

        // Page numbers: the format group of an item value such as "Page {0:N0}".
        public const string PatternPageNumber = @"\{0(?<format>:[^}]*)?\}";
        /// <summary>
        /// For "Page {0:N0}" the pattern matches "{0:N0}" and this group holds ":N0" with its
        /// colon; for a bare "{0}" the group captures nothing.
        /// </summary>
        public const string GroupPageNumberFormat = "format";
        /// <summary>
        /// PDF and HTML forms of a page number, each with a {0} slot after the number marker.
        /// </summary>
        public const string PdfContentPageNumber = "&p;{0}";
        public const string PdfContentPageNumberSuffix = "{0}";
        public const string HtmlContentPageNumber = "<span class=\"page-number\"></span>{0}";
        public const string HtmlContentPageNumberSuffix = "{0}";

        // Patterns that measure a part's content.
        public const string PatternCommonStringReplace = @"&nbsp;|\r|\n|\t";
        /// <summary>
        /// Matches the U+00A0 character itself, the decoded form of the &amp;nbsp; entity.
        /// </summary>
        public const string PatternNonBreakingSpace = @"\u00A0";
        /// <summary>
        /// The backreference \1 makes the closing tag repeat the opening name, so "&lt;b&gt;
        /// &lt;/b&gt;" matches but "&lt;b&gt;&lt;/i&gt;" does not; only whitespace may sit between
        /// the tags, so an empty tag that wraps another empty tag does not match in one pass.
        /// </summary>
        public const string PatternRemoveEmptyTagElement = @"<(\w+)[^>]*>\s*</\1>";
        /// <summary>
        /// Matches one whole img tag with its attributes.
        /// </summary>
        public const string PatternDecreaseMinDivImg = @"<img[^>]*>";
        public const string PatterDivStartTag = "<div";
        /// <summary>
        /// A char rather than a string: the newline character.
        /// </summary>
        public const char PatterBeginLineComment = '\n';

        // Sizes.
        public const double DefaultPdfSize = 177.8D * ValueConstantSet.DPI;
        /// <summary>
        /// DefaultPdfSize, above, works out to 177.8 × 96 = 17068.8, with ValueConstantSet.DPI at
        /// 96.
        /// </summary>
        public const int WidthPageBreakElement = 100;
        public const int LineHeightPixel = 20;
        public const int PixelPerUnit = 8;
        /// <summary>
        /// Same value as PixelPerUnit.
        /// </summary>
        public const int PixelPerInch = 8;
        /// <summary>
        /// LineHeightPixel's value written as text.
        /// </summary>
        public const string RowHeight = "20";
        public const int DefaultSize = 1;
        public const int DefaultSizeHeight = 30;
        public const int LogoMaxHeight = 60;
    }
}
