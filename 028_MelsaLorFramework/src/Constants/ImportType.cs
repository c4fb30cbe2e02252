namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Kind of item being imported.
    /// </summary>
    public enum ImportType
    {
        Report = 0,
        Template = 1,
        Dashboard = 2,
        /// <summary>An import read from a file of the earlier format.</summary>
        Legacy = 3,

        ReportTemplate = Template
    }
}
