namespace MelsaLor.Framework.Constants
{
    public enum CategoryType
    {
        Report = 0,
        Template = 1,
        Dashboard = 2,
        /// <summary>
        /// ReportTemplate is a separate value, not a flag combination of Report and Template.
        /// </summary>
        ReportTemplate = 3,
    }
}
