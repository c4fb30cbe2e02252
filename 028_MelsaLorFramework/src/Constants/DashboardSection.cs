namespace MelsaLor.Framework.Constants
{
    public enum DashboardSection
    {
        /// <summary>
        /// All is zero, so default(DashboardSection) is All.
        /// </summary>
        All = 0,
        Dashboard = 1,
        Access = 2,
        Subscription = 3
    }
}
