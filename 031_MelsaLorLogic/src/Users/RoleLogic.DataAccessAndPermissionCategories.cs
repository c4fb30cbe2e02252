/*
 * Builds and checks a role's settings before it is saved. Data-model access is turned into a flat
 * list of visible query sources, and data-source trees are filtered by name and visibility. Role
 * names must be unique, and the role's permissions are clipped to its tenant's.
 * ValidateAndPrepareRole is the entry point for saving: it checks the name, fits the permissions
 * to the tenant, then calls LoadRolePermissions, which compares hidden report and dashboard
 * categories against the stored role. Any mismatch is collected as a model error and thrown, with
 * the category names filled in by ResolveCategoryNames. Several methods update the role or tree
 * objects they are given, such as VisibleQuerySources, Users, ChildNodes and Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models;
using MelsaLor.Resource;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Attributes;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Enums;
using System.Data.SqlClient;
using MelsaLor.Logging;
using MelsaLor.SystemRepository;
using App.Reporting;

namespace MelsaLor.Logic.Users
{
    public partial class RoleLogic : BusinessLogicBase, IRoleLogic
    {
        #region replace data model access
        /// <summary>
        /// Update data model access for role
        /// 
        /// If visible data model tree does not exist, then don't change data model visible
        /// 
        /// If visible data model tree does exist, then synchronize with data source items
        /// </summary>
        public void UpdateRoleDataAccessModel(RoleDetail role, RoleDetail existingRole = null)
        {
            // With no tree to sync, the role's current query sources are kept, so a caller that
            // leaves the tree out does not wipe the role's data model access.
            if (role.VisibleQuerySourcesTree == null || role.VisibleQuerySourcesTree.Count == 0)
            {
                role.VisibleQuerySources = role.VisibleQuerySources ?? new List<QuerySource>();
                if (role.VisibleQuerySources.Count == 0 && existingRole != null)
                {
                    // Falls back to the stored role's sources only when the incoming list is null
                    // or empty and a stored role was passed in; otherwise an empty list is kept.
                    role.VisibleQuerySources = existingRole.VisibleQuerySources;
                }
                return;
            }

            // Gets this role's full connection tree from the tenant; SetCheckedForItems then marks
            // its items from the tree the caller submitted, and that must happen before the
            // Visible filter below reads them.
            var connectionDetail = GetDataModelAccessConnectionDetails(role.TenantId, role.Id, false);

            SetCheckedForItems(connectionDetail, role.VisibleQuerySourcesTree);

            // Flattens three levels under each connection entry, so the items kept are
            // fourth-level nodes (the children of children of children of each entry), and keeps
            // only the visible ones.
            var itemLists = connectionDetail
                .SelectMany(ds => ds.ChildNodes)
                .SelectMany(t => t.ChildNodes)
                .SelectMany(db => db.ChildNodes)
                .Where(x => x.Visible)
                .ToList();

            var querySources = new List<QuerySource>();
            itemLists.ForEach(item => { AddQuerySource(querySources, item); });
            // The list is rebuilt from scratch, so any query source whose node is no longer
            // visible is dropped from the role.
            role.VisibleQuerySources = querySources;
        }

        /// <summary>
        /// Search data model access
        /// </summary>
        public List<DataSourceItem> SearchDataModelAccesses(List<DataSourceItem> dataSourceItems, List<SearchCriteria> criteria)
        {
            // Null inputs become empty lists, so a null item list comes back as an empty list,
            // never as null.
            dataSourceItems = dataSourceItems ?? new List<DataSourceItem>();
            criteria = criteria ?? new List<SearchCriteria>();

            if (criteria.Count == 0)
            {
                return dataSourceItems;
            }

            // Only the first criterion whose key is "Name" (any case) is used, and a missing one
            // means no name filter.
            var nameSearch = criteria.FirstOrDefault(t => t.Key.Equals("Name", StringComparison.OrdinalIgnoreCase))?.Value ?? string.Empty;
            // The visibility filter is on only when the value is "true" in any case; a missing key
            // or any other value such as "yes" turns it off.
            var visibleSearch = (criteria.FirstOrDefault(t => t.Key.Equals("Visible", StringComparison.OrdinalIgnoreCase))?.Value ?? string.Empty).Equals("true", StringComparison.OrdinalIgnoreCase);

            // When neither filter is active, the input list is returned as is, not filtered.
            if (visibleSearch == false && string.IsNullOrWhiteSpace(nameSearch))
            {
                return dataSourceItems;
            }

            List<DataSourceItem> result = new List<DataSourceItem>();

            // FilterDataSourceItem replaces the ChildNodes of each kept item, so the objects
            // passed in are changed as well as returned in the new list.
            dataSourceItems.ForEach(ds => { FilterDataSourceItem(ds, visibleSearch, nameSearch, result); });

            return result;
        }

        /// <summary>
        /// Recursive method to remove data model access that is not visible
        /// </summary>
        private void RemovePrunedItems(List<DataSourceItem> dbs)
        {
            // Children are pruned first, depth-first, so when a parent is removed its whole
            // subtree goes with it.
            foreach (var escapedItem in dbs)
            {
                RemovePrunedItems(escapedItem.ChildNodes);
            }

            int _ = dbs.RemoveAll(item => item.Visible == false);
        }

        #endregion

        private RoleDetail ValidateAndPrepareRole(RoleDetail role)
        {
            // A role with the same name is an error only when it has a different Id, so saving a
            // role under its own name passes.
            var existingRoleWithName = Repository.GetRoleDetailByRoleName(role);
            if (existingRoleWithName != null)
            {
                if (existingRoleWithName.Id != role.Id)
                {
                    var errors = new ModelErrors();
                    errors.AddError(() => role.Name, Messages.RoleSetupExistingRoleName, "", ObjectHolder.CurrentObject);
                    throw new TelteraModelException(errors);
                }
            }

            // The stored role is read before the permissions below are changed, and it is what
            // this method returns to the caller.
            var existingRole = Repository.GetRoleById(role.Id, false);

            Tenants tenant = Repository.GetTenantById(role.TenantId);
            if (tenant != null)
            {
                // A role may not hold permissions its tenant lacks; when it is not a subset,
                // ModifySubsetPermission fits it to the tenant's permission. When the tenant is
                // not found, this step is skipped.
                if (!PermissionUtil.IsSubsetOf(tenant.Permission, role.Permission))
                {
                    role.Permission = PermissionUtil.ModifySubsetPermission(tenant.Permission, role.Permission);
                }
            }

            LoadRolePermissions(role);

            return existingRole;
        }

        private void LoadRolePermissions(RoleDetail role)
        {
            // A new role (empty Id) or one without permissions has nothing stored to compare
            // against, so category checks are skipped.
            if (role.Id == Guid.Empty || role.Permission == null) return;

            RoleDetail existingRole = Repository.GetRoleById(role.Id, false);

            if (existingRole?.Permission == null) return;

            // Users is defaulted because ValidatePermissionCategories reads the user Ids and would
            // fail on null.
            role.Users = role.Users ?? new List<UserDetail>();

            ValidatePermissionCategories(role, existingRole);
        }

        private void ValidatePermissionCategories(RoleDetail role, RoleDetail existingRole)
        {
            var errors = new ModelErrors();

            var ReportCategoryName = "ReportCategory";
            var ReportSubCategoryName = "ReportSubCategory";
            var DashboardCategoryName = "DashboardCategory";
            var DashboardSubCategoryName = "DashboardSubCategory";

            var roleUserIds = role.Users.Select(t => t.Id).ToList();

            // Only savable categories are kept. Among them, the non-system ones count as editable,
            // and only editable Ids can raise a mismatch below.
            var allTenantCategories = Repository.GetCategoriesAndSubCategoriesUsedByTenantId(role.TenantId);
            allTenantCategories = allTenantCategories
                .Where(t => t.Savable)
                .ToList();

            //validate report categories
            if (existingRole.Permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories.Count > 0)
            {
                // Each list holds the second-level entries under hidden top-level entries, with
                // their own sub-categories, taken from the stored role and from the submitted
                // role.
                List<Category> currentCategories = PermissionUtil.BuildGlobalCategories(existingRole.Permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories);

                List<Category> hiddenCategoriesAndSubCats = currentCategories
                    .Where(t => !t.Visible)
                    .SelectMany(t => t.SubCategories)
                    .ToList();

                List<Category> hiddenRoleCategoriesAndSubCats = role.Permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories
                    .Where(t => !t.Visible)
                    .SelectMany(t => t.SubCategories)
                    .ToList();

                List<Category> restoredCategories = new List<Category>();
                List<Category> modifiedReportSubCategories = new List<Category>();
                List<Guid> editableCategoryIds = allTenantCategories.Where(t => !t.IsSystemCategory).Select(t => t.Id).ToList();

                // MergeCategories fills restoredCategories with entries that are still hidden in
                // the stored role but no longer hidden in the submitted one, and fills
                // modifiedReportSubCategories with entries whose savable state differs.
                MergeCategories(hiddenCategoriesAndSubCats, hiddenRoleCategoriesAndSubCats, restoredCategories, modifiedReportSubCategories, editableCategoryIds);

                if (modifiedReportSubCategories.Count > 0)
                {
                    modifiedReportSubCategories = ResolveCategoryNames(modifiedReportSubCategories);
                    // Modified entries go under the "ReportCategory" key and restored ones under
                    // "ReportSubCategory"; the dashboard block below uses its own two keys in the
                    // same way.
                    errors.AddError(ReportCategoryName, string.Empty, modifiedReportSubCategories);
                }
                if (restoredCategories.Count > 0)
                {
                    restoredCategories = ResolveCategoryNames(restoredCategories);
                    errors.AddError(ReportSubCategoryName, string.Empty, restoredCategories);
                }
            }
            
            //validate dashboard categories
            if (existingRole.Permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories.Count > 0)
            {
                List<Category> currentCategories = PermissionUtil.BuildGlobalCategories(existingRole.Permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories);

                List<Category> hiddenCategoriesAndSubCats = currentCategories
                    .Where(t => !t.Visible)
                    .SelectMany(t => t.SubCategories)
                    .ToList();

                List<Category> hiddenRoleCategoriesAndSubCats = role.Permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories
                    .Where(t => !t.Visible)
                    .SelectMany(t => t.SubCategories)
                    .ToList();

                List<Category> addedCategories = new List<Category>();
                List<Category> modifiedDashboardSubCategories = new List<Category>();
                List<Guid> editableCategoryIds = allTenantCategories.Where(t => !t.IsSystemCategory).Select(t => t.Id).ToList();

                MergeCategories(hiddenCategoriesAndSubCats, hiddenRoleCategoriesAndSubCats, addedCategories, modifiedDashboardSubCategories, editableCategoryIds);

                if (modifiedDashboardSubCategories.Count > 0)
                {
                    modifiedDashboardSubCategories = ResolveCategoryNames(modifiedDashboardSubCategories);
                    errors.AddError(DashboardCategoryName, string.Empty, modifiedDashboardSubCategories);
                }
                if (addedCategories.Count > 0)
                {
                    addedCategories = ResolveCategoryNames(addedCategories);
                    errors.AddError(DashboardSubCategoryName, string.Empty, addedCategories);
                }
            }

            // Errors from both the report and dashboard checks are collected first, so one
            // exception reports them all together.
            if (errors.HasError())
            {
                throw new TelteraModelException(errors);
            }
        }

        /// <summary>
        /// For each hidden entry H in the stored role, two copies with empty sub-lists are built,
        /// and H is then compared with the submitted entry of the same Id. For example, if H is
        /// editable with sub-categories s1 (editable) and s2 (system), and the role submits no
        /// entry for H, then H is restored with only s1 listed.
        /// </summary>
        private void MergeCategories(List<Category> hiddenCategoriesAndSubCats, List<Category> hiddenRoleCategoriesAndSubCats, List<Category> restoredCategories, List<Category> modifiedReportSubCategories, List<Guid> editableCategoryIds)
        {
            foreach (var hiddenCategory in hiddenCategoriesAndSubCats)
            {
                hiddenCategory.SubCategories = hiddenCategory.SubCategories ?? new List<Category>();

                Category restoredCategory = new Category()
                {
                    Id = hiddenCategory.Id,
                    SubCategories = new List<Category>(),
                    Savable = hiddenCategory.Savable,
                    TenantId = hiddenCategory.TenantId
                };
                Category modifiedCategory = new Category()
                {
                    Id = hiddenCategory.Id,
                    SubCategories = new List<Category>(),
                    Savable = hiddenCategory.Savable,
                    TenantId = hiddenCategory.TenantId
                };

                Category hiddenRoleCategory = hiddenRoleCategoriesAndSubCats.FirstOrDefault(t => t.Id == hiddenCategory.Id);
                if (hiddenRoleCategory == null)
                {
                    // No submitted entry: every editable sub-category of H counts as restored.
                    foreach (var item in hiddenCategory.SubCategories)
                    {
                        if (editableCategoryIds.Contains(item.Id))
                        {
                            restoredCategory.SubCategories.Add(new Category() { Id = item.Id });
                        }
                    }

                    // Here the restored copy is added even with no sub-categories when H itself is
                    // editable, unlike the matched branch below, which needs at least one
                    // sub-category.
                    if (restoredCategory.SubCategories.Count > 0 || editableCategoryIds.Contains(restoredCategory.Id))
                    {
                        restoredCategories.Add(restoredCategory);
                    }
                }
                else
                {
                    hiddenRoleCategory.SubCategories = hiddenRoleCategory.SubCategories ?? new List<Category>();

                    foreach (var item in hiddenCategory.SubCategories)
                    {
                        Category hiddenRoleSubCategory = hiddenRoleCategory.SubCategories.FirstOrDefault(t => t.Id == item.Id);
                        // A sub-category that the submitted entry omits is treated as restored;
                        // one it lists with Savable false is treated as modified. Either counts
                        // only when the sub-category is editable.
                        if (hiddenRoleSubCategory == null)
                        {
                            if (editableCategoryIds.Contains(item.Id))
                            {
                                restoredCategory.SubCategories.Add(new Category() { Id = item.Id });
                            }
                        }
                        else if (!hiddenRoleSubCategory.Savable && editableCategoryIds.Contains(item.Id))
                        {
                            modifiedCategory.SubCategories.Add(new Category() { Id = item.Id });
                        }
                    }

                    if (restoredCategory.SubCategories.Count > 0)
                    {
                        restoredCategories.Add(restoredCategory);
                    }

                    // A modified entry is also reported with no sub-categories when H is savable
                    // and editable but the submitted entry is not savable.
                    if (modifiedCategory.SubCategories.Count > 0 || (modifiedCategory.Savable && !hiddenRoleCategory.Savable && editableCategoryIds.Contains(modifiedCategory.Id)))
                    {
                        modifiedReportSubCategories.Add(modifiedCategory);
                    }
                }
            }
        }

        private List<Category> ResolveCategoryNames(List<Category> categories)
        {
            // All categories are loaded once and searched in memory by Id; an Id that is not found
            // is given StringHolder.CurrentText as its name.
            List<Category> allCategories = Repository.SelectAll<Category>();
            foreach (var category in categories)
            {
                Category savedCategory = allCategories.FirstOrDefault(t => t.Id == category.Id);
                category.Name = savedCategory == null ? StringHolder.CurrentText : savedCategory.Name;

                foreach (var item in category.SubCategories)
                {
                    Category savedSubCategory = allCategories.FirstOrDefault(t => t.Id == item.Id);
                    item.Name = savedSubCategory == null ? StringHolder.CurrentText : savedSubCategory.Name;
                }

                category.SubCategories = category.SubCategories
                    .OrderBy(t => t.Name)
                    .ToList();
            }

            // The result is a new list sorted by name, so the caller must use the return value
            // rather than the list it passed in.
            categories = categories.OrderBy(t => t.Name).ToList();

            var defaultSubCategories = categories.Where(t => t.Name == Constants.DefaultSubCategoryLabel).ToList();
            // When more than one entry has the default sub-category label, all of them are cleared
            // of sub-categories and only the first in sorted order is kept, moved to the end. For
            // example, [Default, Default, Sales] becomes [Sales, Default] with no sub-categories.
            if (defaultSubCategories.Count > 1)
            {
                defaultSubCategories.ForEach(t => t.SubCategories = new List<Category>());
                int _ = categories.RemoveAll(t => t.Name == Constants.DefaultSubCategoryLabel);
                categories.Add(defaultSubCategories.First());
            }
            return categories;
        }

        /// <summary>
        /// Roles with no match in the repository are dropped from the result. Every returned role
        /// gets the current user's permission data (UserContext.Current.Permissions).
        /// </summary>
        private List<RoleDetail> LoadRolesWithPermissions(List<RoleDetail> roles)
        {
            List<RoleDetail> rolesDetail = new List<RoleDetail>();

            // All roles are fetched in one repository call; the results keep the order of the
            // input list, not the repository's order.
            var getRolesPermission = Repository.GetRolesByRoleIds(roles.Select(t => t.Id).ToList());
            foreach (var role in roles)
            {
                var roleDetail = getRolesPermission.FirstOrDefault(t => t.Id == role.Id);
                if (roleDetail != null)
                {
                    // PermissionData is null when there is no current user context.
                    roleDetail.PermissionData = MelsaLor.Framework.Models.Contexts.UserContext.Current?.Permissions;

                    if (role.Users != null)
                    {
                        // Users are reloaded from the repository by the Ids on the input role, so
                        // only the Ids of those entries are used; when the input's Users is null,
                        // the fetched role keeps its own users.
                        var users = Repository.GetUsersByUserIds(role.Users.Select(t => t.Id).ToList());
                        roleDetail.Users = new List<UserDetail>(users);
                    }
                    rolesDetail.Add(roleDetail);
                }
            }

            return rolesDetail;
        }

        /// <summary>
        /// A visible leaf of the data model tree becomes a query source with its visible fields.
        /// </summary>
        private static void AddQuerySource(List<QuerySource> querySources, DataSourceItem item)
        {
            querySources.Add(new QuerySource
            {
                Id = item.Id,
                Name = item.Name,
                QuerySourceFields = (item.ChildNodes ?? new List<DataSourceItem>())
                    .Where(f => f.Visible)
                    .Select(f => new QuerySourceField { Id = f.Id, Name = f.Name })
                    .ToList()
            });
        }

        /// <summary>
        /// Adds the item to result when it matches (visible when asked, name containing the search
        /// text ignoring case) or when any of its children match; a kept container holds only its
        /// matching children, unless it matched itself and none of them did.
        /// </summary>
        private static void FilterDataSourceItem(DataSourceItem item, bool visibleSearch, string nameSearch, List<DataSourceItem> result)
        {
            // The search text is trimmed before matching, a null item name is treated as empty,
            // and a blank search text skips the name check. For example, with "ord" and the
            // visibility filter off, "Orders" matches even when none of its children do.
            var matches = (!visibleSearch || item.Visible)
                && (string.IsNullOrWhiteSpace(nameSearch) || (item.Name ?? string.Empty).IndexOf(nameSearch.Trim(), StringComparison.OrdinalIgnoreCase) >= 0);
            var children = new List<DataSourceItem>();
            (item.ChildNodes ?? new List<DataSourceItem>()).ForEach(c => FilterDataSourceItem(c, visibleSearch, nameSearch, children));
            // A kept item's ChildNodes is replaced by the matching children only, so the original
            // child list on that object is lost.
            if (children.Count > 0)
            {
                item.ChildNodes = children;
                result.Add(item);
            }
            else if (matches)
            {
                result.Add(item);
            }
        }
    }
}
