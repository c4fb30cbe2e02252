/*
 * Collects string names used for styling grids and exports: camelCase setting names, and
 * hyphenated CSS property names, CSS keywords and HTML attribute names. The const members are
 * copied into each assembly that compiles against them, so a changed value takes effect there only
 * after those assemblies are rebuilt. The few static string fields are read at run time instead.
 */
namespace MelsaLor.Framework.Constants
{
    public static class StyleConstants
    {
        public const string HeaderFormatting = "headerFormating";
        public const string DataFormatting = "dataFormattings";

        public const string Table = "table";
        public const string Headers = "headers";
        public const string Rows = "rows";
        public const string Columns = "columns";
        public const string Font = "font";
        public const string Width = "width";
        public const string Height = "height";
        public const string MinHeight = "min-height";
        public const string AlterBackgroundColor = "alterBackgroundColor";
        public const string Value = "value";
        /// <summary>
        /// Unit suffix appended to a number to form a CSS length; 12 followed by this gives "12px".
        /// </summary>
        public const string Px = "px";
        public const string BackgroundColor = "backgroundColor";
        public const string AlternativeBackgroundColor = "alternativeBackgroundColor";
        public const string White = "white";
        public const string None = "none";

        /// <summary>
        /// camelCase names for cell appearance settings: background, alignment, word wrapping, font
        /// parts, highlight color and range values.
        /// </summary>
        public const string Background = "background";
        public const string Alignment = "alignment";
        public const string VerticalAlignment = "verticalAlignment";
        public const string WordWrap = "wordWrap";
        public const string Color = "color";
        public const string Bold = "bold";
        public const string Italic = "italic";
        public const string Underline = "underline";
        public const string Family = "family";
        public const string Size = "size";
        public const string HighlightColor = "highlightColor";
        public const string RangeValue = "rangeValue";
        public const string RangePercent = "rangePercent";
        public const string Normal = "normal";

        /// <summary>
        /// Standard hyphenated CSS property names; break-word is a value for word-wrap rather than
        /// a property.
        /// </summary>
        public const string FontFamily = "font-family";
        public const string FieldName = "field-name";
        public const string FontSize = "font-size";
        public const string FontWeight = "font-weight";
        public const string TextDecoration = "text-decoration";
        public const string FontStyle = "font-style";
        public const string BreakWord = "break-word";
        public const string WordWrapCSS = "word-wrap";
        public const string BackgroundColorCSS = "background-color";

        /// <summary>
        /// white-space: nowrap, overflow: hidden and text-overflow: ellipsis must be set together
        /// to cut long text to one line ending in an ellipsis; text-overflow has no effect without
        /// the other two.
        /// </summary>
        public const string WhiteSpace = "white-space";
        public const string NoWrap = "nowrap";
        public const string Overflow = "overflow";
        public const string Hidden = "hidden";
        public const string TextOverFlow = "text-overflow";
        public const string Ellipsis = "ellipsis";
        public const string TextAlign = "text-align";
        public const string MinWidth = "min-width";
        public const string MaxWidth = "max-width";
        /// <summary>
        /// type-format and type-field are not standard CSS properties, so a browser ignores them if
        /// they are written into a style rule.
        /// </summary>
        public const string TypeFormat = "type-format";
        public const string TypeField = "type-field";

        /// <summary>
        /// Alignment keywords; justify spreads text to both edges, while diagonal is not a valid
        /// text-align value.
        /// </summary>
        public const string Auto = "auto";
        public const string Left = "left";
        public const string Right = "right";
        public const string Diagonal = "diagonal";
        public const string Center = "center";
        public const string Justify = "justify";

        /// <summary>
        /// Border side names and line styles; dotted, dashed and solid are also valid CSS
        /// border-style values.
        /// </summary>
        public const string Border = "border";
        public const string Top = "top";
        public const string Bottom = "bottom";
        public const string MidVer = "midVer";
        public const string MidHor = "midHor";

        public const string DashStyle = "dashStyle";
        public const string Thickness = "thickness";
        public const string Dotted = "dotted";
        public const string Dashed = "dashed";
        public const string Solid = "solid";


        /// <summary>
        /// In CSS the later declaration wins, so a side-specific padding overrides the padding
        /// shorthand only when written after it.
        /// </summary>
        public const string PaddingLeft = "padding-left";
        public const string PaddingTop = "padding-top";
        public const string Padding = "padding";

        public const string MarginTop = "margin-top";
        public const string MarginBottom = "margin-bottom";
        public const string MarginLeft = "margin-left";
        public const string MarginRight = "margin-right";

        public const string FunctionInfo = "functionInfo";
        public const string FormatDataType = "formatDataType";
        public const string Format = "format";
        public const string Text = "text";
        public const string Key = "key";
        public const string From = "from";
        public const string To = "to";

        public const string CellColor = "cellColor";
        public const string TextColor = "textColor";

        /// <summary>
        /// Per-side CSS border shorthands, each accepting width, style and color in a single value
        /// such as "1px solid black".
        /// </summary>
        public const string BorderTop = "border-top";
        public const string BorderLeft = "border-left";
        public const string BorderRight = "border-right";
        public const string BorderBottom = "border-bottom";
        public const string AlternativeText = "alternativeText";

        /// <summary>
        /// These hold the same text as TelteraKey.SubTotal and TelteraKey.GrandTotal, so the two
        /// pairs are interchangeable only while both keep identical values.
        /// </summary>
        public const string SubTotal = "subTotal";
        public const string GrandTotal = "grandTotal";

        public const string DataType = "dataType";
        public const string DrillDown = "drillDown";
        public const string SubReport = "subReport";

        public const string Style = "style";
        public const string Embedded = "embedded";
        public const string SelectedReport = "selectedReport";
        public const string Printing = "printing";
        public const string Url = "url";
        public const string PageBreakAfterSeparator = "usePageBreakAfterSeparator";
        /// <summary>
        /// Hex form of white; the White constant above is the CSS keyword for the same color.
        /// </summary>
        public const string WhiteBackgroundColor = "#FFFFFF";
        public const string View = "view";

        public const string ExportColumnsPerPage = "pivotColumnsPerExportedPage";
        public const string PageBreakAfterEachEntry = "pageBreakAfterEachEntry";

        /// <summary>
        /// Unlike the const members, these static fields are not readonly, so any code can reassign
        /// them at run time and every later reader sees the new value.
        /// </summary>
        public static string PdfSize = "pdfSize";
        public static string HeaderFooterRowHeight = "headerFooterRowHeight";
        /// <summary>
        /// vertical-align and page-break-after are CSS properties, while colspan and rowspan are
        /// HTML table-cell attributes and do nothing inside a style rule.
        /// </summary>
        public const string VerticalAlign = "vertical-align";
        public const string PageBreakAfter = "page-break-after";
        public const string ColSpan = "colspan";
        public const string RowSpan = "rowspan";
        public const string Link = "link";
        public static string BackgroundImage = "backgroundImage";
        public static string BackgroundRepeat = "backgroundRepeat";
        public static string ColumnGroup = "columnGroup";
        public static string Display = "display";
        // Name attribute of an exported grid's table.
        public const string PartName = "partName";
        /// <summary>
        /// HTML element name for a block container.
        /// </summary>
        public const string DIV = "div";

    };
}
