namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Lifecycle state of a report.
    /// </summary>
    public enum ReportState
    {
        Posted = 0,
        Saved = 1,
        Draft = 2
    }
}
