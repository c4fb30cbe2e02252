namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Report sections; spelling CalulatedField is part of the name.
    /// </summary>
    public enum ReportSection
    {
        All = 0,
        DataSource = 1,
        Fields = 2,
        CalulatedField = 3,
        Scheduling = 4,
        Access = 5,
        Report = 6,

        // The sections the system repository's UpdateReport rewrites.
        Default = 7,
        Settings = 8,
        ReportFilter = 9,
        ReportParts = 10,
        Column = 11,

        // The section names the report designer saves and validates under. Nothing, Unknown and
        // None stand for the whole report.
        Nothing = All,
        Unknown = All,
        None = All,
        Source = DataSource,
        DataSelection = DataSource,
        Parameter = DataSource,
        ReportParameter = DataSource,
        QuerySourceField = Fields,
        CreateCalculatedField = CalulatedField,
        DeleteCalculatedField = CalulatedField,
        Schedule = Scheduling,
        Schedules = Scheduling,
        Permission = Access,
        Security = Access,
        Assignment = Access,
        Property = Settings,
        Filter = ReportFilter,
        FilterAndGrouping = ReportFilter,
        Part = ReportParts,
        ReportBody = ReportParts
    }
}
