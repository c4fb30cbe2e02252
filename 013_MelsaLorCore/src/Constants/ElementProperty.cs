namespace MelsaLor.Core
{
    /// <summary>
    /// Property paths read from a report part element's properties.
    /// </summary>
    public static class ElementProperty
    {
        // The id of the report an element links to as its sub-report.
        public const string SubReportIdPath = "subReport.Id";
    }
}
