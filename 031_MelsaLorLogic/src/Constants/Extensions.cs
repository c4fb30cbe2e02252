namespace MelsaLor.Logic
{
    /// <summary>
    /// Cache key prefix, module names and log format of the report designer.
    /// </summary>
    public static class Extensions
    {
        // Prefix of the cached report entries, "{prefix}_{tenant id}"; it holds no '_' because
        // clearing the global entries keeps only the text before the first one.
        public const string REPORTDESIGNER_GETREPORT = "ReportDesignerGetReport";

        // The licensed modules that grid and chart views need.
        public const string Gridview = LicenseModuleConst.ReportModule;
        public const string ChartView = LicenseModuleConst.ChartModule;

        // Log line of one data preparation step: {0} the step, {1} its milliseconds.
        public const string PreparationData_DEBUGSTEP = "{0}: {1} ms";
    }
}
