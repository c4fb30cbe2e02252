/*
 * Permission models for dashboards, built from plain flag holders that each carry their own
 * integer TenantAccess. Container classes create their children in their constructors, so a new
 * DashboardCategoriesSubcategories already has a CanCreateNewCategory and a CategoryAccessibility
 * with an empty category list. Actions is the only class here that derives a value from its flags.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Permissions.Dashboards
{
    public class Actions
    {
        public Actions()
        {

        }
        public bool Schedule { get; set; }
        public bool Email { get; set; }
        public bool Del { get; set; }
        public bool Subscribe { get; set; }
        public bool Print { get; set; }
        public bool Exporting { get; set; }
        public bool OverwriteExistingDashboard { get; set; }
        public bool ConfigureAccessRights { get; set; }
        public int TenantAccess { get; set; }
        /// <summary>
        /// True only when Schedule, Email, Del, Subscribe, Print, OverwriteExistingDashboard and
        /// ConfigureAccessRights are all set and TenantAccess is exactly 1. Exporting plays no part
        /// in the check. With every flag true but TenantAccess 0 or 2, the result is false.
        /// </summary>
        public bool IsFullActionsPermission
        {
            get
            {
                return Schedule && Email && Del && Subscribe && Print && OverwriteExistingDashboard && ConfigureAccessRights && TenantAccess == 1;
            }
        }
    }
    public class CanCreateNewCategory
    {
        public CanCreateNewCategory()
        {

        }
        public bool Value { get; set; }
        public int TenantAccess { get; set; }
    }
    public class CanCreateNewDashboard
    {
        public CanCreateNewDashboard()
        {

        }
        public bool Value { get; set; }
        public int TenantAccess { get; set; }
    }
    public class CategoryAccessibility
    {
        public CategoryAccessibility()
        {
            Categories = new List<Category>();
        }
        public List<Category> Categories { get; set; }
        public int TenantAccess { get; set; }
    }
    public class DashboardCategoriesSubcategories
    {
        public DashboardCategoriesSubcategories()
        {
            CategoryAccessibility = new CategoryAccessibility();
            CanCreateNewCategory = new CanCreateNewCategory();
        }
        public CanCreateNewCategory CanCreateNewCategory { get; set; }
        public CategoryAccessibility CategoryAccessibility { get; set; }
    }
}
