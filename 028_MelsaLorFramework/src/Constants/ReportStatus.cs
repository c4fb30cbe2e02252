namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// State of a stored report: drafts are kept apart, so a report read from the report table is published.
    /// </summary>
    public enum ReportStatus
    {
        Draft = 0,
        Published = 1
    }
}
