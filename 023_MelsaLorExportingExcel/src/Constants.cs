using MelsaLor.Framework.Constants;

namespace MelsaLor.Exporting.Excel
{
    /// <summary>
    /// Names and numbers of the Excel export: form placeholders, header/footer item JSON, sheet defaults.
    /// </summary>
    public static class Constants
    {
        public const int Zero = 0;
        public const int One = 1;
        public const int DoubleNumber = 2;
        public const int DefaultCellPadding = 2;
        public const int DefaultHeaderFooterColumn = 1;
        public const int DefaultHeaderFooterRow = 1;
        public const string DEFAULT_SHEET_NAME = "Sheet1";
        // Prefix of the separator data fields that chart images are grouped by.
        public const string SeparatorDataFieldPrefix = "s_";

        // A form's placeholders: a field tag ("[alias]" as its text) and an embedded report tag.
        public const string DynamicContentTag = HTMLDataProperty.FieldTag;
        public const string InputFieldTag = HTMLDataProperty.EmbededReportTag;
        public static readonly char[] DefaultCharacterWrap = { '[', ']' };
        public const string ParameterParent = "divContent";
        public const string SeparatorParent = "divSeparator";
        public const string SubReportNotFoundMsgFormat = "Embedded report {0} not found";

        public static class ExportJsonProperties
        {
            public const string Type = "type";
            public const string Value = "value";
            public const string Data = "field";
        }

        public static class ExportTypes
        {
            public const string Label = "label";
            public const string Text = "textbox";
            public const string Image = "logo";
        }

        public static class ExportDataSources
        {
            public const string CurrentUser = "userName";
            public const string CurrentTenant = "tenantName";
            public const string CurrentReport = "reportName";
            public const string CurrentDate = "timestamp";
        }

        public static class Paging
        {
            public const string DisplayCurrentPage = "{0}";
            public const string DisplayTotalPages = "{1}";
        }
    }
}
