namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// JSON field names of the external import requests and responses, as error details name them.
    /// </summary>
    public static class Json
    {
        public const string Global = "isGlobal";

        public static class Report
        {
            public const string Reports = "reports";
        }

        public static class Dashboard
        {
            public const string Dashboards = "dashboards";
        }

        public static class SuccessResponse
        {
            public const string FileId = "fileId";
        }

        public static class Template
        {
            // {0}: the list field, {1}: the index in it, {2}: the field of that item.
            public const string TemplateExternalObjectError = "{0}[{1}].{2}";
        }
    }
}
