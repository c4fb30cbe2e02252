/*
 * Names the permission sections a caller can ask for, from the whole set down to single areas such
 * as reports, data setup, scheduling and user or tenant setup.
 */
namespace MelsaLor.Logic
{
    /// <summary>
    /// Names of the permission sections a caller asks for. AuthorizationLogic lowers the requested
    /// section before matching, so these are all lower case.
    /// </summary>
    public static class SectionName
    {
        /// <summary>
        /// Each value is its member's name lowered, with no spaces or separators.
        /// </summary>
        public const string All = "all";
        public const string SystemConfig = "systemconfig";
        public const string Report = "report";
        public const string ReportViewer = "reportviewer";
        public const string Dashboard = "dashboard";
        public const string DataSetup = "datasetup";
        public const string DataSource = "datasource";
        public const string DatabaseJoin = "databasejoin";
        public const string Settings = "settings";
        /// <summary>
        /// A request for this section must spell it as one word, like
        /// "ModulesAndDataSecurityForAllRoles"; lowering alone makes it match, but spaces would
        /// not.
        /// </summary>
        public const string ModulesAndDataSecurityForAllRoles = "modulesanddatasecurityforallroles";
        public const string SystemWide = "systemwide";
        public const string Localization = "localization";
        public const string RoleSetup = "rolesetup";
        public const string Email = "email";
        /// <summary>
        /// Scheduling has two separate sections, jobs and windows.
        /// </summary>
        public const string SchedulingJob = "schedulingjob";
        public const string SchedulingWindows = "schedulingwindows";
        public const string Exporting = "exporting";
        public const string UserSetup = "usersetup";
        public const string TenantSetup = "tenantsetup";
    }
}
