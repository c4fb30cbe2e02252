namespace MelsaLor.Framework.Constants
{
    public enum DashboardSection
    {
        /// <summary>Every section (GetDashboard loads all of them).</summary>
        None = All,
        /// <summary>Only the dashboard row.</summary>
        Metadata = Dashboard,
        Permission = Access,
        Schedule = Subscription,
        /// <summary>Common filters and parts with their filter fields.</summary>
        Filter = 4,

        /// <summary>
        /// All is zero, so default(DashboardSection) is All.
        /// </summary>
        All = 0,
        Dashboard = 1,
        Access = 2,
        Subscription = 3,

        // The sections the dashboard logic asks for: the designer, viewer, composer and a full
        // import load every section; the subscribe page loads the subscriptions.
        Designer = All,
        Viewer = All,
        Composer = All,
        Full = All,
        Subscribe = Subscription
    }
}
