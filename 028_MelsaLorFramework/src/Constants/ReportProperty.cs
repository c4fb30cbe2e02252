namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Sequential values, unlike the flag values of ReportExtraProperty.
    /// </summary>
    public enum ReportProperty
    {
        All = 0,
        DataSource = 1,
        Relationship = 2,
        Filter = 3,
        ReportPart = 4,
        CalculatedField = 5,
        DynamicQuerySourceField = 6,
        Scheduling = 7,
        Access = 8,
        Report = 9,
        // Names the callers use: the same sections under other names, then loads that read the
        // report row with no section of their own.
        Full = All,
        Parts = ReportPart,
        Filters = Filter,
        ReportFilter = Filter,
        ReportDataSource = DataSource,
        None = 10,
        General = 11,
        Information = 12,
        ReportDefinition = 13,
        ReportDataAndReportPartData = 14,
        LayoutProperties = 15,
        Design = 16,
        FilePath = 17,
        IzReport = 18,
        FormDefinition = 19,
        AllQuerySourceFields = 20,
        DataFields = 21,
        ReportParameters = 22,
        ReportProperties = 23,
        ReportSubReports = 24
    }
}
