namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// Formats of the HTML a form part's repeating sections are rewritten into.
    /// </summary>
    public static class FormatString
    {
        // {0} a class name.
        public const string CreateDIVPrefix = "<div class=\"{0}\"";
        // {0} the rows, {1} the table's class name.
        public const string CreateTableTRTag = "<table class=\"{1}\"><tr>{0}</tr></table>";
        // {0} the row class name: joins the repeated rows.
        public const string SplitHTML = "</tr><tr class=\"{0}\">";
        public const string AliasNameFormat = "[{0}]";
        public const string ReplaceBackSlashTag = "\\";
        public const string ReplaceBackSlashContent = "&#92;";
        public const string ReplaceLTTag = "<=";
        public const string ReplaceLTContent = "&lt;=";
    }
}
