namespace MelsaLor.Logic
{
    /// <summary>
    /// The report modes a user may work in.
    /// </summary>
    public enum ReportMode
    {
        BasicReportAndDataView = 1,
        AdvancedReportAndDataView = 2
    }
}
