/*
 * Names and defaults the Word export takes from the report's CSS and from its own fallbacks:
 * report CSS class names, the cell margin and border width as text, the default font and font
 * size, and lowercase image format names.
 */
namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Report CSS names read for Word cells, Word's default font, cell margin and image formats.
    /// </summary>
    public static class HtmlExportConstants
    {
        public const string TelteraReportCss = "teltera-report";
        public const string TableCell = "table-cell";
        public const string IcGroupTitle = "ic-group-title";
        public const string Height = "height";
        public const string DefaultCellMargin = "5";
        public const string NoBorderWidth = "0";
        /// <summary>
        /// Same text as ModelConstants.FontSize11.
        /// </summary>
        public const string FontSizeDefaultWord = "22";
        public const string CalibriFont = "Calibri";
        public const string JpegType = "jpeg";
        public const string PngType = "png";
        public const string GifType = "gif";
        public const string BmpType = "bmp";
        public const string TiffType = "tiff";
        public const string ExifType = "exif";
        public const string Icon = "icon";
    }
}
