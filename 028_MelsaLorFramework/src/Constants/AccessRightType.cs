/*
 * Numbered access right kinds, from report template to shared report.
 */
namespace MelsaLor.Framework.Constants
{
    public enum AccessRightType
    {
        ReportTemplate = 0,

        Dashboard = 1,

        Create = 2,

        Edit = 3,

        Report = 4,

        Shared_Report = 5
    }
}
