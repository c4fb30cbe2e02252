namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Paths of a report element's properties (dot-separated, as Element.GetPropertyValueByPath
    /// reads them); the names follow the PascalCase keys read inside them.
    /// </summary>
    public static class FieldDataMember
    {
        public const string DataFormattings = "DataFormattings";
        public const string EmbeddedReportId = "DataFormattings.EmbeddedReportId";
        public const string Parts = "DataFormattings.Parts";
    }
}
