namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// All is 0, Access 1, Schedule 2.
    /// </summary>
    public enum UserModeType
    {
        All = 0,
        Access,
        Schedule,

        // Users of reports and of dashboards.
        Report = 3,
        Dashboard = 4
    }
}
