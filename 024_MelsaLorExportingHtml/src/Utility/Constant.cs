namespace MelsaLor.Exporting.Html.Utility
{
    /// <summary>
    /// Content type and file extension of the HTML export (HtmlExportProvider's Utility.Constant).
    /// </summary>
    internal static class Constant
    {
        public const string MIME_HTML = "text/html";
        public const string HTML_FILE_EXTENSION = ".html";
    }
}
