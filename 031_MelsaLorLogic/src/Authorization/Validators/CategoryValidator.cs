/*
 * Checks a user's category rights for reports and dashboards against the permission tree on
 * UserContext.Current. Savable checks throw TelteraException with the Unauthorized message on
 * failure and return otherwise; visible checks return a bool. Each public entry first
 * short-circuits on FullReportAndDashboardAccess. Dashboard saving instead passes on system admin,
 * or on full access for a non-global category. Otherwise the permission categories are flattened
 * into their subcategories and handed to a shared private check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Resource;

namespace MelsaLor.Logic.Authorization.Validators
{
    public partial class CategoryValidator
    {
        public static void CheckReportSavableCategory(Category category)
        {
            if (AuthorizationService.HasPermission(p => p.FullReportAndDashboardAccess))
            {
                return;
            }

            // Only subcategory entries flagged Savable are kept. If any link in the permission
            // chain is null, the whole expression yields null, which the shared check rejects.
            var savableCategories = UserContext.Current.Permissions?.Reports?.ReportCategoriesSubcategories?.CategoryAccessibility?.Categories?.SelectMany(g => g.SubCategories).Where(g => g.Savable).ToList();
            CheckSavableCategory(savableCategories, category);
        }

        public static void CheckDashboardSavableCategory(Category category)
        {
            // Full access alone does not cover a global category; such saves still go through the
            // savable list.
            if (AuthorizationService.IsSystemAdmin()
                || (AuthorizationService.HasPermission(p => p.FullReportAndDashboardAccess)
                && !category.IsGlobal))
            {
                return;
            }

            var savableCategories = UserContext.Current.Permissions?.Dashboards?.DashboardCategoriesSubcategories?.CategoryAccessibility?.Categories?.SelectMany(g => g.SubCategories).Where(g => g.Savable).ToList();
            CheckSavableCategory(savableCategories, category, true);
        }

        public static void CheckSavableCategory(List<Category> savableCategories, Category category)
        {
            CheckSavableCategory(savableCategories, category, false);
        }

        private static void CheckSavableCategory(List<Category> savableCategories, Category category, bool dashboard)
        {
            // A missing permission tree denies outright, before the create-category path is
            // considered.
            if (savableCategories == null)
            {
                throw new TelteraException(Messages.Unauthorized);
            }

            if (!string.IsNullOrEmpty(category.Name))
            {
                // A named category with an empty Id is treated as new, and passes if the user may
                // create categories in the matching area.
                if (category.Id == Guid.Empty)
                {
                    if (AuthorizationService.HasPermission(p => dashboard
                        ? p.Dashboards.DashboardCategoriesSubcategories.CanCreateNewCategory.Value
                        : p.Reports.ReportCategoriesSubcategories.CanCreateNewCategory.Value))
                        return;
                }
            }

            // Matching is by name, not Id. Example: a category named Sales passes when any savable
            // entry is also named Sales.
            if (savableCategories.FirstOrDefault(g => g.Name == category.Name) != null)
            {
                return;
            }

            // Fallback: the category still passes when any savable entry holds a subcategory named
            // All or with an empty Id. Access is denied only when no such entry exists.
            var broaderSavableCategories = savableCategories.SelectMany(g => g.SubCategories).Where(g => g.Name == "All" || g.Id == Guid.Empty).ToList();
            if (broaderSavableCategories == null || broaderSavableCategories.Count == 0)
            {
                throw new TelteraException(Messages.Unauthorized);
            }
        }

        public static bool CheckReportVisibleCategory(Guid? categoryId, Guid? subCategoryId, bool? isGlobal = false)
        {
            if (AuthorizationService.HasPermission(p => p.FullReportAndDashboardAccess))
            {
                return true;
            }

            var visibleCategories = UserContext.Current.Permissions?.Reports?.ReportCategoriesSubcategories?.CategoryAccessibility?.Categories?.SelectMany(g => g.SubCategories).ToList();
            return CheckVisibleCategories(visibleCategories, categoryId, subCategoryId, isGlobal);
        }

        /// <summary>
        /// A category is visible when the permission lists it; a subcategory also when the listed
        /// category holds it or an "All" or empty-id wildcard, as the savable check counts them.
        /// Global and local categories have distinct ids, so the flag needs no own match.
        /// </summary>
        private static bool CheckVisibleCategories(List<Category> visibleCategories, Guid? categoryId, Guid? subCategoryId, bool? isGlobal)
        {
            // A null categoryId is compared as Guid.Empty. Example: categoryId C with
            // subCategoryId S passes if entry C lists S, an All entry or an empty-id entry; with
            // no subcategory, finding C is enough.
            var category = visibleCategories?.FirstOrDefault(c => c.Id == (categoryId ?? Guid.Empty));
            if (category == null)
            {
                return false;
            }

            if (!subCategoryId.HasValue || subCategoryId.Value == Guid.Empty)
            {
                return true;
            }

            return (category.SubCategories ?? new List<Category>()).Any(s => s.Id == subCategoryId.Value || s.Id == Guid.Empty || s.Name == "All");
        }

        public static bool CheckDashboardVisibleCategory(Guid? categoryId, Guid? subCategoryId, bool isGlobal = false)
        {
            if (AuthorizationService.HasPermission(p => p.FullReportAndDashboardAccess))
            {
                return true;
            }

            // Same as the report check, but reads the dashboard branch of the permissions.
            var visibleCategories = UserContext.Current.Permissions?.Dashboards?.DashboardCategoriesSubcategories?.CategoryAccessibility?.Categories?.SelectMany(g => g.SubCategories).ToList();
            return CheckVisibleCategories(visibleCategories, categoryId, subCategoryId, isGlobal);
        }
    }
}
