namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Where a report element keeps its column template, and the template that embeds a report.
    /// </summary>
    public static class TemplateColumnMetadataField
    {
        public const string Template = "DataFormattings.Template";
        public const string EmbeddedReport = "EmbeddedReport";
    }
}
