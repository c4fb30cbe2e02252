/*
 * Builds the dashboard user's permissions from NoPermissions. Reports may be printed and exported
 * to Excel, Pdf and Word, dashboards may be neither printed nor exported, and the caller's lists
 * become the visible categories.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Access;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Models.Permissions.DataSetup;
using MelsaLor.Framework.Models.Permissions.Emailing;
using MelsaLor.Framework.Models.Permissions.Exporting;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.Permissions.RoleSetup;
using MelsaLor.Framework.Models.Permissions.Scheduling;
using MelsaLor.Framework.Models.Permissions.Systemwide;
using MelsaLor.Framework.Models.Permissions.TenantSetup;
using MelsaLor.Framework.Models.Permissions.UserSetup;
using Dashboard.Core.Helpers;

namespace Dashboard.Core.Models
{
    internal class DashboardUserPermissions : NoPermissions
    {
        public DashboardUserPermissions(List<Category> reportCategories, List<Category> dashboardCategories)
        {
            Reports.Actions.Print = true;
            Reports.Actions.Exporting = true;
            Exporting.ExportingFormat.Excel = true;
            Exporting.ExportingFormat.Pdf = true;
            Exporting.ExportingFormat.Word = true;
            Exporting.ExportingFormat.Definition = false;
            Dashboards.Actions.Print = false;
            Dashboards.Actions.Exporting = false;
            // The caller's lists are assigned as they are, with no copy and no Savable change, so
            // later edits to them show through here, and a null argument replaces the base's empty
            // list with null.
            Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories = reportCategories;
            Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories = dashboardCategories;
        }
    }
}
