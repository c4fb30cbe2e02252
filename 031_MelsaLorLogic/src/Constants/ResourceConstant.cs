namespace MelsaLor.Logic
{
    /// <summary>
    /// Formats and patterns the copy management uses for schema names and for sub reports embedded in HTML parts.
    /// </summary>
    public static class ResourceConstant
    {
        /// <summary>Connection name and schema name.</summary>
        public const string SourceCategoryNameFormat = "{0}.{1}";

        /// <summary>The text before a sub report's id in an HTML part.</summary>
        public const string SubReportDataIdPrefix = "subreport-";

        /// <summary>An attribute opening: name, equals sign and quote.</summary>
        public const string SubReportDataInAttributeRegexPattern = "[\\w-]+\\s*=\\s*[\"']";

        public const string SubReportGuidDataRegexPattern = "[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}";

        /// <summary>Takes the attribute pattern and the id pattern; the prefixed id is the group subReportDataId.</summary>
        public const string SubReportInHTMLRegexPattern = "{0}(?<subReportDataId>" + SubReportDataIdPrefix + "{1})";
    }
}
