/*
 * Models dashboard permissions and answers whether any of them grants something. The constructor
 * creates each sub-object so that HasAnyDashboardPermission can read their flags on a freshly
 * built instance.
 */
namespace MelsaLor.Framework.Models.Permissions.Dashboards
{
    public class Dashboards
    {
        public Dashboards()
        {
            CanCreateNewDashboard = new CanCreateNewDashboard();
            DashboardCategoriesSubcategories = new DashboardCategoriesSubcategories();
            Actions = new Actions();
        }

        public CanCreateNewDashboard CanCreateNewDashboard { get; set; }
        public DashboardCategoriesSubcategories DashboardCategoriesSubcategories { get; set; }
        public Actions Actions { get; set; }
        public int TenantAccess { get; set; }

        /// <summary>
        /// Determines whether [has any dashboard permission].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [has any dashboard permission]; otherwise, <c>false</c>.
        /// </returns>
        public bool HasAnyDashboardPermission()
        {
            // The checks run in order and return true on the first grant: create dashboard, then
            // create category, then any one of the listed actions. The result is false only when
            // all of these are off, and TenantAccess plays no part in it.
            if (CanCreateNewDashboard.Value)
            {
                return true;
            }

            if (DashboardCategoriesSubcategories.CanCreateNewCategory.Value)
            {
                return true;
            }

            if (Actions.ConfigureAccessRights || 
                Actions.Del || 
                Actions.Email || 
                Actions.IsFullActionsPermission || 
                Actions.OverwriteExistingDashboard || 
                Actions.Print || 
                Actions.Exporting || 
                Actions.Schedule || 
                Actions.Subscribe)
            {
                return true;
            }

            return false;
        }
    }
}
