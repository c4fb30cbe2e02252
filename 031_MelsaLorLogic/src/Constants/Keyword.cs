namespace MelsaLor.Logic
{
    /// <summary>
    /// The plain join type of a relationship and the names of the licensed features the report
    /// designer checks.
    /// </summary>
    public static class Keyword
    {
        public const string Join = "Join";
        public const string TelteraBadge = "TelteraBadge";
        public const string GranularAccessChartPanel = "GranularAccessChartPanel";
        public const string GranularAccessDataGridPanel = "GranularAccessDataGridPanel";
        public const string GranularAccessExportPanel = "GranularAccessExportPanel";
        public const string ReportingFeature = "ReportingFeature";
        public const string OptimizedReporting = "OptimizedReporting";
    }
}
