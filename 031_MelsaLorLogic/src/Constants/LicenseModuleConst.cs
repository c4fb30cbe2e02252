namespace MelsaLor.Logic
{
    /// <summary>
    /// Names of the licensed modules, as they stand in the licence's and the tenant's module lists
    /// (compared ignoring case).
    /// </summary>
    public static class LicenseModuleConst
    {
        public const string ReportModule = "Report";
        public const string DashboardModule = "Dashboard";
        public const string ChartModule = "Chart";
        public const string FormModule = "Form";
        public const string MapModule = "Map";
        public const string SchedulingModule = "Scheduling";
        public const string EmailingModule = "Emailing";
        public const string ExportingModule = "Exporting";
    }
}
