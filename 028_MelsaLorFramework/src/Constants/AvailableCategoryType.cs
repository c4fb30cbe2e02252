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

        // The dashboard lists the dashboard logic filters: allowed, searched and product-searched dashboards.
        AllowedDashboards = Dashboard,
        SearchDashboards = Dashboard,
        ProductSearchDashboards = Dashboard,

        // The report designer lists the report panel's categories: the report templates' ones.
        ReportPanel = ReportTemplate,

        // Report names the report categories; All both kinds.
        Report = ReportTemplate,
        // The mobile dashboard's import names them in the plural.
        Reports = ReportTemplate,
        Dashboards = Dashboard,
        All = 2
    }
}
