namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Tag and attribute names of an embedded report in HTML report parts.
    /// </summary>
    public static class HtmlMediaTags
    {
        public const string IMG = "img";
        public const string DATA_REPORT_ID = "data-report-id";
        public const string DATA_NAME = "data-name";
        public const string FIELD_SEPARATOR = ",";
    }
}
