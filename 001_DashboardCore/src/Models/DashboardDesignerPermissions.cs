/*
 * Builds the dashboard designer's permissions on top of the all-off NoPermissions base. It turns
 * on report and dashboard creation, deletion, overwriting, access rights and exporting, and grants
 * data model and user-role association. It then adds one default access entry and installs the
 * caller's report and dashboard category trees, each category marked savable only when it is not
 * global.
 */
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Access;
using MelsaLor.Framework.Models.Permissions.DataSetup;
using MelsaLor.Framework.Models.Permissions.Emailing;
using MelsaLor.Framework.Models.Permissions.Exporting;
using MelsaLor.Framework.Models.Permissions.RoleSetup;
using MelsaLor.Framework.Models.Permissions.Scheduling;
using MelsaLor.Framework.Models.Permissions.Systemwide;
using MelsaLor.Framework.Models.Permissions.TenantSetup;
using MelsaLor.Framework.Models.Permissions.UserSetup;
using Dashboard.Core.Helpers;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Models.Permissions.Reports;

namespace Dashboard.Core.Models
{
    internal class DashboardDesignerPermissions : NoPermissions
    {
        /// <summary>
        /// Instance fields holding fixed Guids that are used as the report and dashboard access
        /// right ids of the default access entry.
        /// </summary>
        private readonly System.Guid REPORTVIEWONLY = new System.Guid("13698EBF-3E8E-43E1-9E2B-AD3F17D7D004");
        private readonly System.Guid DASHBOARDVIEWONLY = new System.Guid("13698EBF-3E8E-43E1-9E2B-AD3F17D7D008");

        public DashboardDesignerPermissions(List<Category> reportCategories, List<Category> dashboardCategories)
        {
            Reports.CanCreateNewReport.Value = true;
            Reports.Actions.Del = true;
            Reports.Actions.Print = true;
            Reports.Actions.OverwriteExistingReport = true;
            Reports.Actions.ConfigureAccessRights = true;
            Reports.DataSources.SimpleDataSources = true;
            Reports.DataSources.AdvancedDataSources = true;
            Reports.Actions.Exporting = true;
            Exporting.ExportingFormat.Excel = true;
            Exporting.ExportingFormat.Word = true;
            Exporting.ExportingFormat.Pdf = true;
            Exporting.ExportingFormat.Definition = true;
            Reports.ReportPartTypes.Chart = true;
            Reports.ReportPartTypes.Form = true;
            // Gauge is assigned the same false the base already set, and dashboard Print below
            // also stays off while report Print is on.
            Reports.ReportPartTypes.Gauge = false;
            Reports.ReportPartTypes.Map = true;
            Reports.ReportCategoriesSubcategories.CanCreateNewCategory.Value = true;
            Reports.FilterProperties.CrossFiltering = true;
            Reports.FilterProperties.FilterLogic = true;
            Reports.FieldProperties.CustomURL = true;
            Reports.FieldProperties.EmbeddedJavaScript = true;
            Reports.FieldProperties.Subreport = true;
            Dashboards.CanCreateNewDashboard.Value = true;
            Dashboards.Actions.Del = true;
            Dashboards.Actions.Print = false;
            Dashboards.Actions.OverwriteExistingDashboard = true;
            Dashboards.Actions.ConfigureAccessRights = true;
            Dashboards.Actions.Exporting = true;
            Dashboards.DashboardCategoriesSubcategories.CanCreateNewCategory.Value = true;
            DataSetup.DataModel.Value = true;
            UserSetup.UserRoleAssociation.Value = true;
            // Adds to the list that NoPermissions created empty, so the designer ends with exactly
            // one default entry, assigned to the User type.
            Access.AccessDefaults.Value.Add(new UserPermission { AssignedType = MelsaLor.Framework.Constants.AssignedType.User, ReportAccessRightId = REPORTVIEWONLY, DashboardAccessRightId = DASHBOARDVIEWONLY });

            // Select hands each caller's Category to SaveCategory, which changes it in place and
            // returns it. The new list therefore holds the caller's own objects, now altered, and
            // a null list throws ArgumentNullException.
            Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories = reportCategories.Select(SaveCategory).ToList();
            Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories = dashboardCategories.Select(SaveCategory).ToList();
        }

        /// <summary>
        /// Walks the tree depth first and sets Savable to the opposite of IsGlobal at every level.
        /// A global parent with one non-global child ends with false on the parent and true on the
        /// child. A null SubCategories throws.
        /// </summary>
        private Category SaveCategory(Category c)
        {
            c.Savable = !c.IsGlobal;
            foreach (var subCategory in c.SubCategories)
            {
                SaveCategory(subCategory);
            }

            return c;
        }
    }
}
