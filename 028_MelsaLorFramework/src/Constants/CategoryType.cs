namespace MelsaLor.Framework.Constants
{
    public enum CategoryType
    {
        /// <summary>The built-in sub-category a category's reports fall into by default.</summary>
        DefaultCategory = 4,

        Report = 0,
        Template = 1,
        Dashboard = 2,
        /// <summary>
        /// ReportTemplate is a separate value, not a flag combination of Report and Template.
        /// </summary>
        ReportTemplate = 3,

        // The same kinds under the names the import logic uses.
        ReportCategory = Report,
        ReportGroup = Report,
        DashboardPart = Report,
        Templates = Template,
        Parameter = Template,
        ParameterReport = ReportTemplate,

        // Categories holding both reports and dashboards, and report folders.
        ReportDashboard = 5,
        ReportFolder = 6,

        // Categories of SQL Server Reporting Services reports, which an import places apart.
        SsrsReport = 7,
        ReportsAndDashboards = ReportDashboard,

        // Favorite and ad hoc reports are stored as reports.
        FavoriteReport = Report,
        AdHocReport = Report,

        // No kind: a search narrowed to it finds nothing.
        None = -1
    }
}
