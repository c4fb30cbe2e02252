namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// State of a stored dashboard: a dashboard read from the dashboard table is published.
    /// </summary>
    public enum DashboardStatus
    {
        Draft = 0,
        Published = 1
    }
}
