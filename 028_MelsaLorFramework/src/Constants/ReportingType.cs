namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// All means both reports and dashboards.
    /// </summary>
    public enum ReportingType
    {
        All = 0,
        Report = 1,
        Dashboard = 2,
        // No type asked for.
        None = -1
    }
}
