namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// The type of available category list.
    /// ReportTemplate: The available category list of report and template.
    /// Dashboard: The available category list of dashboard.
    /// </summary>
    public enum AvailableCategoryType
    {
        /// <summary>
        /// Values are explicit, so reordering the members does not change them.
        /// </summary>
        ReportTemplate = 0,
        Dashboard = 1,

        // Report names the report categories; All both kinds.
        Report = ReportTemplate,
        All = 2
    }
}
