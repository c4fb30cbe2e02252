/*
 * Export file type names for subscriptions in title case, with lower-case copies. They differ from
 * the FileExtension values: Word and Excel here are "word" and "excel", while the extensions are
 * "docx" and "xlsx", so one cannot stand in for the other.
 */
namespace MelsaLor.Framework.Constants
{
    public static class SubscriptionExportFileType
    {
        public const string Pdf = "Pdf";

        public const string Word = "Word";

        public const string Excel = "Excel";

        public const string Csv = "Csv";

        public const string Html = "Html";

        public const string Json = "Json";

        public const string Definition = "Definition";

        public const string Xml = "Xml";

        //Lower case
        public const string Pdf_Lower = "pdf";

        public const string Word_Lower = "word";

        public const string Excel_Lower = "excel";

        public const string Csv_Lower = "csv";

        public const string Html_Lower = "html";

        public const string Json_Lower = "json";

        public const string Definition_Lower = "definition";

        public const string Xml_Lower = "xml";
    }
}
