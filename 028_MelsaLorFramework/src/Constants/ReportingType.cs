namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// All means both reports and dashboards.
    /// </summary>
    public enum ReportingType
    {
        All = 0,
        None = All,
        Report = 1,
        Dashboard = 2,

        // Reports sent by a subscription.
        Subscription = 3
    }
}
