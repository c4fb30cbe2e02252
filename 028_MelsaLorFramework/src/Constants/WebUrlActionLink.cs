/*
 * Actions that URLs are built for, from the base URL to the scheduler display pages, numbered 0 to
 * 8.
 */
namespace MelsaLor.Framework.Constants
{
    public enum WebUrlActionLink
    {
        BaseUrl = 0,
        ViewReport = 1,
        ViewReportPart = 2,
        ViewDashboard = 3,
        ReportViewer = 4,
        ExportAction = 5,
        WebApi = 6,
        DisplayReportByReportScheduler = 7,
        DisplayDashboardByReportScheduler = 8,
    }
}
