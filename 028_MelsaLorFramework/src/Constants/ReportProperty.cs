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
        Report = 9
    }
}
