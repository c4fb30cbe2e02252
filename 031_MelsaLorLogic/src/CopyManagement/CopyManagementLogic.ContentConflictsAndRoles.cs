/*
 * Finds, for each destination tenant, the reports, templates or dashboards already in that tenant
 * whose source id points at an item in the source's chosen subcategories. It also collects
 * destination data model hashcodes, copies roles and role permissions into the destination
 * tenants, and rewrites a source connection's query sources and calculated fields. The three
 * public detectors share one generic builder and differ only in the repository call and the
 * delegates that reach a category's item list. Role copying works on clones and trims each
 * permission to the destination tenant's own permission. All role saves happen only after every
 * tenant has been processed.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Access;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.Permissions.Scheduling;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Tenant;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Logic.Authorization;

namespace MelsaLor.Logic.CopyManagement
{
    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        #region Extra Methods

        /// <summary>
        /// Per destination tenant, the reports that were copied there earlier from the source's chosen reports.
        /// </summary>
        public List<ConflictReportDashboardItem> DetectConflictingReport(WorkspaceDetail workspace)
        {
            AuthorizationService.RequireSystemAdminPermission();
            // Both the copy delegate and the last delegate act on Category.Reports: the first
            // gives each cloned subcategory an empty list, the last counts what was gathered into
            // it.
            return BuildConflictReports<Report>(workspace, workspace.SourceReports, CategoryType.Report, Repository.GetAllReportsOrTemplates,
                c => c.Reports = new List<Report>(), c => c.Reports ?? new List<Report>(), c => c.Reports ?? new List<Report>(),
                c => c.Reports, r => r.Id, r => r.SourceId, r => { }, c => c.Reports.Count);
        }

        /// <summary>
        /// Works like DetectConflictingReport but uses the source's chosen templates and
        /// CategoryType.Template; the same repository call returns reports or templates according
        /// to the criteria type.
        /// </summary>
        public List<ConflictReportDashboardItem> DetectConflictingTemplate(WorkspaceDetail workspace)
        {
            AuthorizationService.RequireSystemAdminPermission();
            return BuildConflictReports<Report>(workspace, workspace.SourceTemplates, CategoryType.Template, Repository.GetAllReportsOrTemplates,
                c => c.Reports = new List<Report>(), c => c.Reports ?? new List<Report>(), c => c.Reports ?? new List<Report>(),
                c => c.Reports, r => r.Id, r => r.SourceId, r => { }, c => c.Reports.Count);
        }

        /// <summary>
        /// Same as the report detector but for dashboards, working on Category.Dashboards through
        /// the repository's dashboard query.
        /// </summary>
        public List<ConflictReportDashboardItem> DetectConflictingDashboard(WorkspaceDetail workspace)
        {
            AuthorizationService.RequireSystemAdminPermission();
            return BuildConflictReports<Framework.Models.DBStructure.Dashboard>(workspace, workspace.SourceDashboards, CategoryType.Dashboard, Repository.GetAllDashboards,
                c => c.Dashboards = new List<Framework.Models.DBStructure.Dashboard>(), c => c.Dashboards ?? new List<Framework.Models.DBStructure.Dashboard>(),
                c => c.Dashboards ?? new List<Framework.Models.DBStructure.Dashboard>(), c => c.Dashboards, d => d.Id, d => d.SourceId, d => { }, c => c.Dashboards.Count);
        }

        /// <summary>
        /// Returns one entry per destination tenant that has at least one conflicting item, with
        /// the tenant's matching categories and subcategories cloned and unchecked. A destination
        /// item conflicts when its SourceId equals the Id of an item in the matching source
        /// subcategory. Example: source subcategory holds report A, and the destination subcategory
        /// holds reports with SourceId A and SourceId null; only the first is listed.
        /// </summary>
        private List<ConflictReportDashboardItem> BuildConflictReports<T>(WorkspaceDetail workspaceDetail,
         List<Category> sourceCategories, CategoryType type, Func<ReportDashboardSearchCriteria, List<Category>> getDestinationCategories,
         Action<Category> copy, Func<Category, List<T>> getItems, Func<Category, List<T>> getDestinationItems, Func<Category, List<T>> getCategoryConflicts,
         Func<T, Guid> getId, Func<T, Guid?> getParentId, Action<T> getName, Func<Category, int> getCategoryId) where T : class
        {
            // Keyed by tenant id, so a tenant listed twice in the workspace shares a single entry.
            var result = new Dictionary<Guid, ConflictReportDashboardItem>();
            Category subcategory = new Category();
            Category category = new Category();
            ConflictReportDashboardItem obj = new ConflictReportDashboardItem();

            foreach (var workspaceTenant in workspaceDetail.WorkspaceTenants)
            {
                // Hashcodes are not requested; only the category tree and its items are needed for
                // matching.
                var id = new ReportDashboardSearchCriteria
                             {
                                 TenantId = workspaceTenant.TenantId,
                                 IncludeHashcode = false,
                                 Type = type
                             };
                var listCategory = getDestinationCategories(id);
                if (!result.ContainsKey(workspaceTenant.TenantId.Value))
                {
                    result.Add(workspaceTenant.TenantId.Value,
                            new ConflictReportDashboardItem
                            {
                                TenantId = workspaceTenant.TenantId.Value,
                                TenantName = workspaceTenant.TenantName,
                                Checked = false
                            });
                }

                foreach (var ct in sourceCategories)
                {
                    // A destination category matches only with the same Id, no workspace id and
                    // the current tenant's id.
                    var destinationCategory =
                        listCategory.Where(item => item.Id == ct.Id && item.WorkspaceId == null && item.TenantId == workspaceTenant.TenantId).
                            FirstOrDefault();

                    if (destinationCategory != null)
                    {
                        // The clone's subcategories are cleared so that only matching
                        // subcategories with conflicts get added back.
                        if (result.TryGetValue(workspaceTenant.TenantId.Value, out obj))
                        {
                            category = destinationCategory.Clone();
                            category.SubCategories.Clear();
                            obj.Categories.Add(category);
                            category.Checked = false;
                        }
                        foreach (var ctc in ct.SubCategories)
                        {
                            var expectedSubCategory = destinationCategory.SubCategories.Where(d => d.Id == ctc.Id && d.WorkspaceId == null && d.TenantId == workspaceTenant.TenantId).
                                FirstOrDefault();
                            if (expectedSubCategory != null)
                            {
                                // Finds the clone just added for this destination category, so
                                // that subcategories attach to it and not to the repository's
                                // object.
                                category = obj.Categories.Where(c => c.Id == destinationCategory.Id).
                                    FirstOrDefault();
                                if (category != null)
                                {
                                    subcategory = expectedSubCategory.Clone();
                                    // Gives the cloned subcategory an empty item list; conflicts
                                    // are gathered into it below.
                                    copy(subcategory);
                                    category.SubCategories.Add(subcategory);
                                    subcategory.Checked = false;
                                }
                                // These are the destination subcategory's items; the list returned
                                // at the next step comes from the source subcategory, despite the
                                // parameter names.
                                var itms = getItems(expectedSubCategory);
                                foreach (var item in itms)
                                {
                                    var destinationItems = getDestinationItems(ctc);
                                    foreach (var destinationItem in destinationItems)
                                    {
                                        // Compares the source item's Id with the destination
                                        // item's SourceId; a destination item is added once for
                                        // every source item it matches.
                                        if (getId(destinationItem).Equals(getParentId(item)))
                                        {
                                            getCategoryConflicts(subcategory).Add(item);
                                            getName(item);
                                        }
                                    }
                                }
                                // A subcategory with no conflicts is dropped from the cloned
                                // category.
                                if (getCategoryId(subcategory) == 0)
                                {
                                    category.SubCategories.Remove(subcategory);
                                }
                            }
                        }
                    }
                    // A category left without subcategories is removed, so that only categories
                    // with conflicts stay in the tenant's entry.
                    if (category.SubCategories.Count == 0)
                    {
                        obj.Categories.Remove(category);
                    }
                }
            }
            // Tenants with no remaining categories are left out of the result.
            return result.Values.Where(item => item.Categories.Count > 0).ToList();
        }

        /// <summary>
        /// Maps each destination tenant id to the hashcode that GetConnectionDetails returns
        /// through its out parameter. It returns an empty map when the data model is not being
        /// copied. A tenant id appearing twice makes Dictionary.Add throw, and a null tenant id is
        /// keyed as Guid.Empty.
        /// </summary>
        public Dictionary<Guid, string> GetDestinationHashcodes(WorkspaceDetail workspace)
        {
            var result = new Dictionary<Guid, string>();

            if (!workspace.CopyDataModel)
            {
                return result;
            }
            string hashCode = string.Empty;

            foreach (var workspaceTenant in workspace.WorkspaceTenants)
            {
                hashCode = string.Empty;
                // Only the out hashcode is used; the returned connections are not read.
                var connections = connectionLogic.GetConnectionDetails(workspaceTenant.TenantId.GetValueOrDefault().ToString(), out hashCode,
                    false, false, false, false, false, false, false);
                result.Add(workspaceTenant.TenantId.GetValueOrDefault(), hashCode);
            }
            return result;
        }
        /// <summary>
        /// Handles source roles chosen for permission copying. If the destination tenant has a role
        /// of the same name, the permissions are merged only when CopyRolePermissionOption holds
        /// true under that destination role's Id. If the tenant has no such role, a new role is
        /// created instead. Every change is saved only after all tenants have been processed.
        /// </summary>
        private void CopyRolePermissions(WorkspaceDetail workspaceDetail)
        {
            // Returns without doing anything when there is no source tenant, the option is off or
            // no role was chosen.
            if (workspaceDetail.SourceId.GetValueOrDefault() == Guid.Empty || !workspaceDetail.CopyRolePermission || !workspaceDetail.CopiedRolePermission.Any())
            {
                return;
            }
            // Source roles are read once and reused for every destination tenant.
            var sourceRoles = roleLogic.GetRolesByTenant(workspaceDetail.SourceId);
            var resutls = new List<RoleDetail>();
            foreach (var toTenant in workspaceDetail.WorkspaceTenants)
            {
                // Roles and the tenant record are loaded per destination tenant, because names and
                // permission ceilings differ between tenants.
                var roleDetailList = roleLogic.GetRolesByTenant(toTenant.TenantId);
                var tenant = tenantLogic.GetTenantById(toTenant.TenantId);
                foreach (var sourceRole in sourceRoles)
                {
                    // check if copied
                    bool isCopied = workspaceDetail.CopiedRolePermission.Any(id => id == sourceRole.Id);
                    if (isCopied)
                    {
                        // check if having same name role 
                        var existingRoleDetail = roleDetailList.FirstOrDefault(r => r.Name == sourceRole.Name);
                        // The match is by exact name, so a role that differs only in letter case
                        // counts as a different role and a new one is created.
                        if (existingRoleDetail != null)
                        {
                            // check overwrite
                            if (workspaceDetail.CopyRolePermissionOption.ContainsKey(existingRoleDetail.Id))
                            {
                                // A missing key or a false value leaves the existing role
                                // unchanged.
                                if (workspaceDetail.CopyRolePermissionOption[existingRoleDetail.Id])
                                {
                                    // The source role's permissions are taken, except that the
                                    // existing role's category accessibility, access limits and
                                    // defaults, and scheduling limits are kept.
                                    var newPermission = MergePermissionLimits(sourceRole.Permission, existingRoleDetail.Permission);
                                    // The merged permission is then cut down to what the
                                    // destination tenant itself is allowed.
                                    newPermission = ApplySubsetPermission(newPermission, tenant.Permission);
                                    existingRoleDetail.Permission = newPermission;
                                    resutls.Add(existingRoleDetail);
                                }
                            }
                        }
                        // create new
                        else
                        {
                            // A new role gets no limits and is trimmed to the tenant's permission.
                            resutls.Add(CreateRoleForTenant(sourceRole, toTenant.TenantId, tenant));
                        }
                    }
                }
            }
            // Saving happens after the loops, so an exception thrown while reading roles or
            // tenants leaves no role saved.
            resutls.ForEach(SaveRoleDetailNoResult);
        }
        /// <summary>
        /// Builds an unsaved copy of the source role for a tenant; the source role itself is not
        /// changed because the work is done on its clone.
        /// </summary>
        private RoleDetail CreateRoleForTenant(RoleDetail sourceRole, Guid? tenantId, Tenants tenant)
        {
            // The Id is cleared to Guid.Empty so the copy no longer carries the source role's id.
            var newRoleDetail = sourceRole.Clone();
            newRoleDetail.Id = Guid.Empty;
            newRoleDetail.TenantId = tenantId;
            // Limits refer to the source tenant's categories and access settings, so they are
            // replaced with empty ones before the copy is trimmed.
            ResetPermissionLimits(newRoleDetail);
            newRoleDetail.Permission = ApplySubsetPermission(newRoleDetail.Permission, tenant.Permission);
            return newRoleDetail;
        }
        /// <summary>
        /// The argument order is swapped: the tenant's permission goes first and the role's
        /// permission second.
        /// </summary>
        private Permission ApplySubsetPermission(Permission sourcePermission, Permission targetPermission)
        {
            return PermissionUtil.ModifySubsetPermission(targetPermission, sourcePermission);
        }
        /// <summary>
        /// Copies the selected security roles of the source tenant into each target tenant that
        /// has no role of the same name yet; same-named roles are left to the role permission copy.
        /// </summary>
        private void CopySecurityRole(WorkspaceDetail workspaceDetail)
        {
            // Unlike CopyRolePermissions, this check also treats a null CopiedRoles list as
            // nothing to copy.
            if (workspaceDetail.SourceId.GetValueOrDefault() == Guid.Empty || !workspaceDetail.CopyRoles || workspaceDetail.CopiedRoles == null || !workspaceDetail.CopiedRoles.Any())
            {
                return;
            }
            var sourceRoles = roleLogic.GetRolesByTenant(workspaceDetail.SourceId).Where(r => workspaceDetail.CopiedRoles.Contains(r.Id)).ToList();
            var results = new List<RoleDetail>();
            foreach (var toTenant in workspaceDetail.WorkspaceTenants)
            {
                // Names are read before any role is added, so two chosen source roles with the
                // same name both get created in a tenant that lacks that name.
                var existingNames = roleLogic.GetRolesByTenant(toTenant.TenantId).Select(r => r.Name).ToList();
                var tenant = tenantLogic.GetTenantById(toTenant.TenantId);
                foreach (var sourceRole in sourceRoles.Where(r => !existingNames.Contains(r.Name)))
                {
                    results.Add(CreateRoleForTenant(sourceRole, toTenant.TenantId, tenant));
                }
            }
            results.ForEach(SaveRoleDetailNoResult);
        }
        /// <summary>
        /// Clones both permissions, clears their limits and compares their JSON forms, so two
        /// permissions that differ only in categories, access or scheduling limits count as equal.
        /// </summary>
        private bool ArePermissionsEqual(Permission sourcePermission, Permission targetPermission)
        {
            var newSourcePermission = sourcePermission.Clone();
            var newTargetPermission = targetPermission.Clone();
            ResetPermissionLimits(newSourcePermission);
            ResetPermissionLimits(newTargetPermission);
            return JsonConvert.SerializeObject(newSourcePermission).IsNotNullAndEquals(JsonConvert.SerializeObject(newTargetPermission));
        }

        /// <summary>
        /// Works in place: it replaces the category accessibility of reports and dashboards, the
        /// access settings and the scheduling limits with new objects, then returns the same
        /// instance.
        /// </summary>
        private Permission ResetPermissionLimits(Permission permission)
        {
            permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility = new Framework.Models.Permissions.Reports.CategoryAccessibility();
            permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility = new Framework.Models.Permissions.Dashboards.CategoryAccessibility();
            permission.Access = new Access();
            permission.Scheduling.SchedulingLimits = new SchedulingLimits();
            return permission;
        }

        /// <summary>
        /// Assigns back the same instance that ResetPermissionLimits(Permission) changed in place.
        /// </summary>
        private void ResetPermissionLimits(RoleDetail roleDetail)
        {
            var normalizedPermission = ResetPermissionLimits(roleDetail.Permission);
            roleDetail.Permission = normalizedPermission;
        }

        /// <summary>
        /// Works on clones, so neither input changes. The result keeps every setting from the
        /// source except the report and dashboard category lists, the access limits and defaults
        /// values, and the scheduling limits value, which all come from the target.
        /// </summary>
        private Permission MergePermissionLimits(Permission sourcePermission, Permission targetPermission)
        {
            var newSourcePermission = sourcePermission.Clone();
            var newTargetPermission = targetPermission.Clone();
            newSourcePermission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories = newTargetPermission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories;
            newSourcePermission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories = newTargetPermission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories;
            newSourcePermission.Access.AccessLimits.Value = newTargetPermission.Access.AccessLimits.Value;
            newSourcePermission.Access.AccessDefaults.Value = newTargetPermission.Access.AccessDefaults.Value;
            newSourcePermission.Scheduling.SchedulingLimits.Value = newTargetPermission.Scheduling.SchedulingLimits.Value;

            return newSourcePermission;
        }
        #endregion

        #region Connection Management

        /// <summary>
        /// Flattens each connection's query source categories into their query sources, skipping
        /// those with an empty Id or the alias Q0, and loads the relationships that touch them in
        /// either direction.
        /// </summary>
        private List<Relationship> GetRelationshipsByConnections(List<Connection> connections)
        {
            var querySources = connections.SelectMany(c => c.DBSource.QuerySources).SelectMany(qsc => qsc.QuerySources).Where(qs => qs.Id != Guid.Empty && qs.Alias != "Q0").ToList();
            return GetRelationshipsByConnections(querySources);
        }

        private List<Relationship> GetRelationshipsByConnections(List<QuerySource> querySources)
        {
            var relationships = Repository.GetRelationshipsByQuerySourceTwoWay(querySources.Select(qs => qs.Id).ToList());

            return relationships;
        }

        /// <summary>
        /// Prepares the source connection's query sources for a destination tenant. It sets or
        /// clears their data source category, updates those with an Id, inserts the calculated
        /// fields and updates field info. It then calls CopyQuerySourceFields for the updated
        /// sources and CopyQuerySources for all non-view sources.
        /// </summary>
        private void CopyWorkspaceDataSources(WorkspaceDetail workspaceDetail,
                                            WorkspaceTenantDetail destinationTenant, Connection sourceConnection)
        {
            var sourceQuerySources = sourceConnection.DBSource.QuerySources.SelectMany(qsc => qsc.QuerySources).ToList();
            var sourceQuerySourceFields = sourceQuerySources.SelectMany(qs => qs.QuerySourceFields).ToList();

            // Category ids are matched against the destination only when advanced settings are
            // copied and the option for this tenant is set.
            if (workspaceDetail.CopyAdvancedSettings && workspaceDetail.CopyAdvancedSettingOption.ContainsKey(destinationTenant.TenantId.GetValueOrDefault())
                && workspaceDetail.CopyAdvancedSettingOption[destinationTenant.TenantId.GetValueOrDefault()])
            {
                // Matching is by category Id; a query source whose category is not found in the
                // destination keeps its current category id.
                var categories = advancedSettingLogic.GetDataSourceCategories(destinationTenant.TenantId);
                sourceQuerySources.ForEach(querySource =>
                {
                    var category = categories.FirstOrDefault(c => c.Id == querySource.DataSourceCategoryId);
                    if (category != null)
                    {
                        querySource.DataSourceCategoryId = category.Id;
                        // The category name is also copied, but only for views.
                        if (querySource.Type == QuerySource.QuerySourceConstants.View)
                        {
                            querySource.DataSourceCategoryName = category.Name;
                        }
                    }
                });
            }
            else
            {
                // When advanced settings are not copied for this tenant, every query source loses
                // its data source category.
                sourceQuerySources.ForEach(querySource => querySource.DataSourceCategoryId = Guid.Empty);
            }
            // Sources with an empty Id or the alias Q0 are left out of the update and out of the
            // field copy.
            var inserList = sourceQuerySources.Where(qs => qs.Id != Guid.Empty && qs.Alias != "Q0").ToList();

            Repository.UpdateQuerySource(inserList);

            // Only fields already flagged as calculated are inserted as calculated fields.
            var crelist = sourceQuerySourceFields.Where(qf => qf.IsCalculated).ToList();
            crelist.ForEach(querySource =>
            {
                querySource.IsCalculated = true;
            });
            Repository.InsertCalculatedFields(crelist);

            // Field info is updated for every field of every source query source, not only for the
            // calculated ones.
            Repository.UpdateCalculatedFieldInfo(sourceQuerySourceFields, true, true);

            CopyQuerySourceFields(sourceConnection, inserList);

            // This list is built from all source query sources, so non-view sources with an empty
            // Id or alias Q0 are still passed on.
            var tempListInserList = sourceQuerySources.Where(qs => qs.Type != QuerySource.QuerySourceConstants.View).ToList();
            CopyQuerySources(sourceConnection, tempListInserList);
        }
        #endregion
    }
}
