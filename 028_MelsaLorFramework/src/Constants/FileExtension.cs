/*
 * Extension strings, with no leading dot, for export formats and for report and dashboard
 * definition files; Excel and Word use xlsx and docx.
 */
namespace MelsaLor.Framework.Constants
{
    public static class FileExtension
    {
        public const string Csv = "csv";
        public const string Html = "html";
        public const string Excel = "xlsx";
        public const string Word = "docx";
        public const string Json = "json";
        public const string Xml = "xml";
        public const string Pdf = "pdf";

        public const string ReportDefinition = "birt";
        public const string DashboardDefinition = "bidb";
    }
}
