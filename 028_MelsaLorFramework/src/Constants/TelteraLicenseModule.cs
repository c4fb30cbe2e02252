/*
 * Names of licensed modules. Some values differ from their member names: Forms is "Form", and
 * ReportTemplateComponent is "Report Template/ Component", with a space after the slash, so the
 * strings must be matched exactly.
 */
namespace MelsaLor.Framework.Constants
{
    public static class TelteraLicenseModule
    {
        public const string ReportDesigner = "Report Designer";
        public const string Forms = "Form";
        public const string Charting = "Charting";
        public const string Dashboard = "Dashboard";
        public const string Alerting = "Alerting";
        public const string Scheduling = "Scheduling";
        public const string Maps = "Maps";
        public const string ReportTemplates = "Report Templates";
        public const string Exporting = "Exporting";
        public const string ReportTemplateComponent = "Report Template/ Component";
    }
}
