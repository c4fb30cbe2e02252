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
        Column = 11
    }
}
