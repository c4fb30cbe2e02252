/*
 * Keeps role-related state consistent and builds the trees that role screens display. After role
 * changes it clears cached tenant user contexts and role permissions. It expands a role list with
 * parent roles taken from memberOf grants, and turns access defaults into display rows. It builds
 * report or dashboard category trees, split into global and local groups with an optional name
 * filter. It builds a data source tree (connection, query source category, object-type group,
 * query source, field), and BindDataSourceToNode copies a submitted tree's checked state onto that
 * loaded tree by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions.Access;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using RdbmsConstants = MelsaLor.RDBMS.Constants;

namespace MelsaLor.Logic.Users
{
    public partial class RoleLogic : BusinessLogicBase, IRoleLogic
    {
        /// <summary>
        /// Loads the role so ClearCaches knows which tenant's user contexts to drop. If GetRoleById
        /// returns null, the TenantId read throws inside ClearCaches' try block, so it is only
        /// logged.
        /// </summary>
        private void ClearCachesById(Guid roleId, Guid? tenantId)
        {
            var roleDetail = GetRoleById(roleId, tenantId);
            ClearCaches(roleDetail);
        }

        /// <summary>
        /// Cache clearing never throws to the caller. An exception is logged when a log manager is
        /// available and is otherwise dropped. If the tenant removal throws, the role-permission
        /// removal is skipped.
        /// </summary>
        private void ClearCaches(RoleDetail roleDetail)
        {
            try
            {
                AppCache.Instance.RemoveAllTenantUserContexts(roleDetail.TenantId);
                AppCache.Instance.RemoveAllRolesPermission();
            }
            catch (Exception ex)
            {
                ILogManager logManager = this.extensibility.GetDefaultLogManager();
                if (logManager == null)
                    return;
                logManager.GetLogger(this.GetType()).Error(ex);
            }
        }

        /// <summary>
        /// Adds roles that the user reaches through memberOf grants but that are not already in
        /// roles. The caller's list is extended in place. Example: roles holds A (id 1), and the
        /// grants are memberOf 1, memberOf 2, memberOf 2. Only id 2 is collected, once, and role 2
        /// is fetched. The result is [A, role 2] ordered by Name.
        /// </summary>
        private List<RoleDetail> MergeRolesForUserPermissions(List<UserPermission> userPermissions, List<RoleDetail> roles)
        {
            var existedRoleMembershipIds = roles.Select(c => c.Id).ToList();
            var parentRoleMembershipIds = new List<Guid>();
            if (userPermissions != null && userPermissions.Count > 0)
                userPermissions.ForEach(c =>
                {
                    if (c.GrantType == GrantType.memberOf &&
                        existedRoleMembershipIds.IndexOf(c.GrantGuid) < 0 &&
                        parentRoleMembershipIds.IndexOf(c.GrantGuid) < 0)
                        parentRoleMembershipIds.Add(c.GrantGuid);
                });

            // With nothing to add, the same list instance comes back in its original order; only
            // the merge path sorts by Name.
            if (parentRoleMembershipIds == null || parentRoleMembershipIds.Count == 0) return roles;

            // Fetched roles are appended before de-duplication, so a role already in the list
            // keeps its existing instance.
            var parentRoleMemberships = Repository.GetRolesByRoleIds(parentRoleMembershipIds);
            roles.AddRange(parentRoleMemberships);

            //Remove dupplicated item.
            roles = roles.GroupBy(c => c.Id).Select(c => c.FirstOrDefault()).ToList();

            // The sort by Name returns a new list rather than the mutated caller list.
            return roles.OrderBy(c => c.Name).ToList();
        }

        /// <summary>
        /// Merges the access's default grants into directMemberships, which the caller owns and
        /// which is edited in place. An explicit-deny default becomes a new row. Any other default
        /// is matched by GrantGuid first against memberships, then against users. An existing row
        /// for the same id is replaced, so the id appears once. A default matching neither is
        /// dropped. Finally the access limits get user names copied in.
        /// </summary>
        private void ApplyAccessDefaults(Access access, List<RoleDetail> memberships, List<UserDetail> users, List<AccessRight> directMemberships)
        {
            // A null defaults list is treated as empty, so no rows are added.
            var accessDefaults = access.AccessDefaults.Value ?? new List<UserPermission>();
            accessDefaults.ForEach(c =>
            {
                if (c.GrantType == GrantType.explicitDeny)
                {
                    // Every explicit deny is appended without checking for an existing deny with
                    // the same GrantId, so repeated defaults give repeated rows.
                    var explicitDeny = new AccessRight
                    {
                        GrantType = GrantType.explicitDeny,
                        GrantTypeName = Enum.GetName(typeof(GrantType), GrantType.explicitDeny),
                        GrantId = c.GrantGuid,
                        GrantName = "Explicit Deny"
                    };
                    directMemberships.Add(explicitDeny);
                }
                else
                {
                    //c.GrantType is Role Membership
                    var matchedRole = memberships.FirstOrDefault(d => d.Id == c.GrantGuid);
                    if (matchedRole != null)
                    {
                        // Only an inherited row is replaced. A direct row for the same role
                        // already in the list is left, and a second row is added.
                        var isMatched = directMemberships.Any(k => k.GrantType == GrantType.inherited && k.GrantId == c.GrantGuid);
                        var directMembership = new AccessRight();
                        // The reused row is removed and re-added below, so it moves to the end of
                        // the list.
                        if (isMatched)
                        {
                            directMembership = directMemberships.FirstOrDefault(k => k.GrantType == GrantType.inherited && k.GrantId == c.GrantGuid);
                            if (directMembership != null)
                                directMemberships.Remove(directMembership);
                        }
                        // The inherited row takes the default's grant type. Example: an inherited
                        // row for role R, plus a default memberOf R, leaves one row at the end
                        // with GrantType memberOf and GrantName R's name.
                        directMembership.GrantType = c.GrantType;
                        directMembership.GrantTypeName = Enum.GetName(typeof(GrantType), c.GrantType);
                        directMembership.GrantId = c.GrantGuid;
                        directMembership.GrantName = matchedRole.Name;
                        directMemberships.Add(directMembership);
                    }
                    else
                    {
                        // Users are only searched when no role has the id, so an id present in
                        // both lists resolves as a role.
                        var matchedUser = users.FirstOrDefault(d => d.Id == c.GrantGuid);
                        if (matchedUser != null)
                        {
                            var isMatched = directMemberships.Any(k => k.GrantType == GrantType.isUser && k.GrantId == c.GrantGuid);
                            var userPermission = new AccessRight();
                            if (isMatched)
                            {
                                userPermission = directMemberships.FirstOrDefault(k => k.GrantType == GrantType.isUser && k.GrantId == c.GrantGuid);
                                if (userPermission != null)
                                    directMemberships.Remove(userPermission);
                            }
                            // The stored type is forced to isUser, while GrantTypeName keeps the
                            // default's own grant type text.
                            userPermission.GrantType = GrantType.isUser;
                            userPermission.GrantTypeName = c.GrantType.ToString();
                            userPermission.GrantId = c.GrantGuid;
                            userPermission.GrantName = matchedUser.UserName;
                            directMemberships.Add(userPermission);
                        }
                    }
                }
            });

            // Only limits whose Id matches a user get a UserName. The limit objects from access
            // are modified directly.
            var accessLimits = access.AccessLimits.Value ?? new List<RoleDetail>();
            accessLimits.ForEach(c =>
            {
                var existedUser = users.FirstOrDefault(d => d.Id == c.Id);
                if (existedUser != null)
                    c.UserName = existedUser.UserName;
            });
        }

        /// <summary>
        /// The tenant's permission, or null when the tenant is not found, is combined with the
        /// role's own permission. The result replaces the role's Permission.
        /// </summary>
        private void UpdateRolePermission(RoleDetail roleDetail)
        {
            var tenant = Repository.GetTenantById(roleDetail.TenantId);
            roleDetail.Permission = PermissionUtil.UpdateFullReportDashboardPermission(tenant?.Permission, roleDetail.Permission);
        }

        /// <summary>
        /// Returns at most two top-level groups, global then local. Each holds the matching
        /// categories of the requested type. A group with no categories after filtering is left
        /// out.
        /// </summary>
        private List<Category> GetPagedCategories(CategoryPagedRequest tenantWisePagedRequest)
        {
            var results = new List<Category>();
            // Any type other than Dashboard is treated as a report folder.
            var type = tenantWisePagedRequest.Type == AvailableCategoryType.Dashboard ? CategoryType.ReportDashboard : CategoryType.ReportFolder;
            var globalResults = Repository.GetReportDashboardCategories(tenantWisePagedRequest.TenantId, type, true);
            var localResults = Repository.GetReportDashboardCategories(tenantWisePagedRequest.TenantId, type, false);

            // Empty criteria are removed before the Name criterion is looked up. A blank name
            // therefore applies no filter.
            tenantWisePagedRequest.RemoveEmptyCriteria();
            tenantWisePagedRequest.Criteria = tenantWisePagedRequest.Criteria ?? new List<SearchCriteria>();
            // The key match is exact and case-sensitive. Only the first Name criterion is used.
            var nameCriteria = tenantWisePagedRequest.Criteria.FirstOrDefault(c => c.Key == "Name");

            if (nameCriteria != null && !string.IsNullOrWhiteSpace(nameCriteria.Value))
            {
                //Filter
                globalResults = FilterCategories(globalResults, nameCriteria.Value);
                localResults = FilterCategories(localResults, nameCriteria.Value);
            }

            var reportSetting = Repository.GetReportSetting();
            // The group ids come from fixed keys, so the two groups are told apart by key rather
            // than by a stored category id.
            if (globalResults.Count > 0)
                results.Add(new Category
                {
                    Id = TelteraKey.GlobalCategoryKey,
                    Name = reportSetting.GlobalCategoryName,
                    SubCategories = new List<Category>(globalResults),
                    Type = type,
                    IsGlobal = true,
                });

            // Only the local group carries the request's TenantId.
            if (localResults.Count > 0)
                results.Add(new Category
                {
                    Id = TelteraKey.LocalCategoryKey,
                    Name = reportSetting.LocalCategoryName,
                    SubCategories = new List<Category>(localResults),
                    Type = type,
                    IsGlobal = false,
                    TenantId = tenantWisePagedRequest.TenantId
                });
            return results;
        }

        /// <summary>
        /// Refreshes the names of two subcategory levels from the categories currently stored.
        /// Entries no longer found get an empty name and are then removed. Example: a saved
        /// subcategory 5 whose current name is Sales is renamed Sales. A saved subcategory 9 that
        /// is no longer stored becomes empty and is dropped together with its children.
        /// </summary>
        private Category ApplyCategoryNames(Category oldRdCategory, Guid? tenantId, CategoryType rdType, bool isGlobal = false)
        {
            var currentRdCategories = Repository.GetReportDashboardCategories(tenantId, rdType, isGlobal);
            foreach (var oldSubCategory in oldRdCategory.SubCategories)
            {
                // The empty placeholder lets a missing category flow through the same
                // rename-then-remove path.
                var newSubCategoryTuple = currentRdCategories.FirstOrDefault(c => c.Id == oldSubCategory.Id) ?? new Category { Name = string.Empty };
                oldSubCategory.Name = newSubCategoryTuple.Name;
                oldSubCategory.IsGlobal = isGlobal;

                foreach (var oldSubCategory2 in oldSubCategory.SubCategories)
                {
                    var newSubCategoryTuple3 = newSubCategoryTuple.SubCategories.FirstOrDefault(c => c.Id == oldSubCategory2.Id) ?? new Category { Name = string.Empty };
                    oldSubCategory2.Name = newSubCategoryTuple3.Name;
                    oldSubCategory2.IsGlobal = isGlobal;
                }

                // Second-level removal runs after that level's loop, so the list is not changed
                // while it is being enumerated.
                oldSubCategory.SubCategories.RemoveAll(c => string.IsNullOrWhiteSpace(c.Name));
            }

            // Top-level removal also happens after the loop for the same reason. The passed-in
            // object is returned after being modified in place.
            oldRdCategory.SubCategories.RemoveAll(c => string.IsNullOrWhiteSpace(c.Name));
            return oldRdCategory;
        }

        /// <summary>
        /// Filters a two-level tree by case-insensitive substring. A parent is kept when its own
        /// name matches or any child matches, and a kept parent's children are cut down to the
        /// matches. Example, filter "sal": Finance with [Sales, Ops] is kept with [Sales]. Sales
        /// with [Q1] is kept with no children. Ops with [Misc] is dropped.
        /// </summary>
        private List<Category> FilterCategories(List<Category> listTreeData, string filter)
        {
            listTreeData = listTreeData ?? new List<Category>();
            filter = filter ?? string.Empty;
            var listResult = new List<Category>();
            foreach (var iTreeData in listTreeData)
            {
                var lChilNode = new List<Category>();
                foreach (var iChilTree in iTreeData.SubCategories)
                {
                    // Null names are written back as empty on the input objects, so the
                    // case-insensitive check cannot throw.
                    if(iChilTree.Name == null) iChilTree.Name = string.Empty;
                    if (iChilTree.Name.ToLower().Contains(filter.ToLower()))
                    {
                        lChilNode.Add(iChilTree);
                    }
                }
                if (iTreeData.Name == null) iTreeData.Name = string.Empty;
                if (lChilNode.Count > 0 || iTreeData.Name.ToLower().Contains(filter.ToLower()))
                {
                    listResult.Add(iTreeData);
                    // The kept parent object itself is changed, so the caller's original category
                    // loses its non-matching children.
                    iTreeData.SubCategories = lChilNode;
                }
            }

            return listResult;
        }

        /// <summary>
        /// An unknown role id counts as a different tenant.
        /// </summary>
        private bool IsSameTenant(Guid? tenantId, Guid roleId)
        {
            var role = Repository.GetRoleById(roleId);
            if (role != null)
                return role.TenantId == tenantId;

            return false;
        }

        /// <summary>
        /// Fills the incoming role from the stored role with the same name. The Id is always taken.
        /// Permission, users and visible query sources are copied only where the incoming role has
        /// none. With no stored match the role is returned unchanged.
        /// </summary>
        private RoleDetail LoadRoleDetail(RoleDetail role)
        {
            var existRole = Repository.GetRoleDetailByRoleName(role);
            if (existRole != null)
            {
                // Users are loaded even when the incoming role already lists users and the loaded
                // list goes unused.
                var users = Repository.GetUsersByRole(existRole.Id);
                role.Id = existRole.Id;
                role.Permission = role.Permission ?? existRole.Permission;
                if (role.Users == null || role.Users.Count == 0)
                    role.Users = users;
                role.VisibleQuerySources = role.VisibleQuerySources ?? existRole.VisibleQuerySources;

            }
            return role;

        }

        /// <summary>
        /// Walks every node of the submitted tree and copies its checked state onto the node with
        /// the same id in lSelect.
        /// </summary>
        private void SetCheckedForItems(List<DataSourceItem> lSelect, List<DataSourceItem> TreeDataSource)
        {
            TreeDataSource.ForEach(x =>
            {
                BindDataSourceToNode(lSelect, x);
            });
        }

        /// <summary>
        /// Sets Checked on the item and, by default, on every descendant. The recursion needs
        /// ChildNodes to be non-null at every level, which BuildDataSourceItems provides.
        /// </summary>
        private void SetItemChecked(DataSourceItem dataSourceItem, bool check, bool recursiveShowChildren = true)
        {
            dataSourceItem.Checked = check;
            if (!recursiveShowChildren) return;
            foreach (var iTreeDataSource in dataSourceItem.ChildNodes)
                SetItemChecked(iTreeDataSource, check, recursiveShowChildren);
        }

        /// <summary>
        /// Looks only two levels down. It is true when a direct child or grandchild is checked, and
        /// deeper checked nodes are not seen.
        /// </summary>
        private bool HasLeafChildren(DataSourceItem input)
        {
            if (input.ChildNodes == null || input.ChildNodes.Count == 0)
                return false;

            // A checked direct child is enough, so grandchildren are only inspected when no direct
            // child is checked.
            if (input.ChildNodes.Any(c => c.Checked)) return true;

            // Children whose child list is null are skipped when grandchildren are examined.
            if (input.ChildNodes.Count > 0 &&
                input.ChildNodes.Any(c => c.ChildNodes != null && c.ChildNodes.Any(d => d.Checked)))
                return true;

            return false;
        }

        /// <summary>
        /// Builds one node per connection. Under it are query source categories, each with up to
        /// four object-type groups, then query sources, then fields. ChildNodes is set to a list on
        /// every node, so later recursive walks can rely on it.
        /// </summary>
        private List<DataSourceItem> BuildDataSourceItems(Guid? tenantId, bool filterByRead)
        {
            var results = new List<DataSourceItem>();
            // The setting's sort column value decides the order in which the repository returns
            // connections.
            var otherSettings = this.advancedSettingLogic.GetOtherSettings(tenantId);
            //Notice: Duplicate data source name with data source type
            var connections = Repository.GetDataModelAccessConnectionDetails(tenantId, otherSettings.SortColumnNameValue, filterByRead);

            foreach (var connection in connections)
            {
                // The label combines server type and name, so connections sharing a name stay
                // distinguishable.
                var newNode = new DataSourceItem()
                {
                    Id = connection.Id,
                    Name = $"{connection.ServerTypeName} ({connection.Name})",
                    ChildNodes = new List<DataSourceItem>()
                };

                // A connection with no query source categories still appears, with no children.
                var querySourceCategories = connection.DBSource.QuerySources ?? new List<QuerySourceCategory>();

                foreach (var querySourceCategory in querySourceCategories)
                {
                    var categoryDataSource = new DataSourceItem
                    {
                        Id = querySourceCategory.Id,
                        Name = querySourceCategory.Name,
                        ParentId = newNode.Id,
                        ChildNodes = new List<DataSourceItem>()
                    };
                    // The four group nodes use fixed ids from the constants, so the same ids
                    // repeat under every category. A lookup by id, such as FindDataSourceItem,
                    // stops at the first of them.
                    var parentTableNode = new DataSourceItem
                    {
                        Id = RdbmsConstants.SQLQuerySourceType.TableGuid,
                        Name = RdbmsConstants.SQLQuerySourceType.Table,
                        ParentId = categoryDataSource.Id,
                        ChildNodes = new List<DataSourceItem>()
                    };
                    var parentViewNode = new DataSourceItem
                    {
                        Id = RdbmsConstants.SQLQuerySourceType.ViewGuid,
                        Name = RdbmsConstants.SQLQuerySourceType.View,
                        ParentId = categoryDataSource.Id,
                        ChildNodes = new List<DataSourceItem>()
                    };
                    var parentProcedureNode = new DataSourceItem
                    {
                        Id = RdbmsConstants.SQLQuerySourceType.ProcedureGuid,
                        Name = RdbmsConstants.SQLQuerySourceType.Procedure,
                        ParentId = categoryDataSource.Id,
                        ChildNodes = new List<DataSourceItem>()
                    };
                    var parentFunctionNode = new DataSourceItem
                    {
                        Id = RdbmsConstants.SQLQuerySourceType.FunctionGuid,
                        Name = RdbmsConstants.SQLQuerySourceType.Function,
                        ParentId = categoryDataSource.Id,
                        ChildNodes = new List<DataSourceItem>()
                    };

                    var querySourceDataSources = new List<DataSourceItem>();

                    foreach (var qs in querySourceCategory.QuerySources)
                    {
                        var exp = new DataSourceItem
                        {
                            Id = qs.Id,
                            Name = qs.Name,
                            ChildNodes = new List<DataSourceItem>()
                        };

                        // Fields are always leaves.
                        foreach (var field in qs.QuerySourceFields)
                        {
                            var field2 = new DataSourceItem
                            {
                                Id = field.Id,
                                Name = field.Name,
                                ParentId = exp.Id,
                                ChildNodes = new List<DataSourceItem>(),
                                IsLeafItem = true
                            };

                            exp.ChildNodes.Add(field2);
                        }

                        // A query source with no fields is marked as a leaf itself.
                        exp.IsLeafItem = exp.ChildNodes.Count == 0;
                        querySourceDataSources.Add(exp);
                    }

                    // Query sources are placed into groups by their Type. One whose Type matches
                    // none of the four groups is built but never added to the tree.
                    var tableGuids = querySourceCategory.QuerySources.Where(c => c.Type == RdbmsConstants.SQLQuerySourceType.Table)
                        .Select(c => c.Id).ToList();
                    parentTableNode.ChildNodes.AddRange(querySourceDataSources.Where(c => tableGuids.Contains(c.Id)));
                    parentTableNode.ChildNodes.ForEach(c => c.IsParrentItem = true);

                    var viewGuids = querySourceCategory.QuerySources.Where(c => c.Type == RdbmsConstants.SQLQuerySourceType.View)
                        .Select(c => c.Id).ToList();
                    parentViewNode.ChildNodes.AddRange(querySourceDataSources.Where(c => viewGuids.Contains(c.Id)));
                    parentViewNode.ChildNodes.ForEach(c => c.IsParrentItem = true);

                    var procedureGuids = querySourceCategory.QuerySources.Where(c => c.Type == RdbmsConstants.SQLQuerySourceType.Procedure)
                        .Select(c => c.Id).ToList();
                    parentProcedureNode.ChildNodes.AddRange(querySourceDataSources.Where(c => procedureGuids.Contains(c.Id)));
                    parentProcedureNode.ChildNodes.ForEach(c => c.IsParrentItem = true);

                    var functionGuids = querySourceCategory.QuerySources.Where(c => c.Type == RdbmsConstants.SQLQuerySourceType.Function)
                        .Select(c => c.Id).ToList();
                    parentFunctionNode.ChildNodes.AddRange(querySourceDataSources.Where(c => functionGuids.Contains(c.Id)));
                    parentFunctionNode.ChildNodes.ForEach(c => c.IsParrentItem = true);

                    // Groups are added in a fixed order: table, view, procedure, function.
                    categoryDataSource.ChildNodes.AddRange(new List<DataSourceItem>
                    {
                        parentTableNode,
                        parentViewNode,
                        parentProcedureNode,
                        parentFunctionNode
                    });

                    RemovePrunedItems(categoryDataSource.ChildNodes);
                    // IsRootItem is set on whichever group nodes remain after RemovePrunedItems.
                    categoryDataSource.ChildNodes.ForEach(c => c.IsRootItem = true);
                    newNode.ChildNodes.Add(categoryDataSource);
                }

                results.Add(newNode);
            }
            return results;
        }

        /// <summary>
        /// The submitted node's checked state is applied to the item of the same id in the loaded
        /// tree, and makes it visible or not; its children are bound the same way.
        /// </summary>
        private void BindDataSourceToNode(List<DataSourceItem> lSelect, DataSourceItem node)
        {
            // The lookup is depth-first, so with repeated ids only the first match is updated.
            var target = FindDataSourceItem(lSelect, node.Id);
            if (target != null)
            {
                target.Checked = node.Checked;
                // Visible follows Checked, so an unchecked submitted node hides its loaded
                // counterpart.
                target.Visible = node.Checked;
            }
            (node.ChildNodes ?? new List<DataSourceItem>()).ForEach(child => BindDataSourceToNode(lSelect, child));
        }

        /// <summary>
        /// Depth-first pre-order search: a node is tested before its children. Null child lists are
        /// treated as empty. Returns null when no node has the id.
        /// </summary>
        private static DataSourceItem FindDataSourceItem(List<DataSourceItem> items, Guid id)
        {
            foreach (var item in items ?? new List<DataSourceItem>())
            {
                if (item.Id == id) return item;
                var found = FindDataSourceItem(item.ChildNodes, id);
                if (found != null) return found;
            }
            return null;
        }
    }
}
