using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using Newtonsoft.Json;
using DBRole = MelsaLor.Framework.Models.DBStructure.Role;
using DBUserPermission = MelsaLor.Framework.Models.DBStructure.UserPermission;

namespace MelsaLor.Logic.CopyManagement
{
    using MelsaLor.Framework.Constants;
    using MelsaLor.Framework.Exceptions;
    using MelsaLor.Framework.Models.DBStructure;
    using MelsaLor.Framework.Models.HierachyComparer;
    using MelsaLor.Framework.Models.Permissions;
    using MelsaLor.Framework.Models.Setting;
    using MelsaLor.Framework.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Transactions;
    using Category = MelsaLor.Framework.Models.Category;
    using DBWorkspace = MelsaLor.Framework.Models.DBStructure.Workspace;
    using DBWorkspaceTenant = MelsaLor.Framework.Models.DBStructure.WorkspaceTenant;
    using QuerySourceCategory = MelsaLor.Framework.Models.QuerySourceCategory;

    /// <summary>
    /// Class CopyManagementLogic.
    /// </summary>
    /// <seealso cref="MelsaLor.Logic.BusinessLogicBase" />
    /// <seealso cref="MelsaLor.Logic.Contracts.ICopyManagementLogic" />
    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        /// <summary>
        /// Updates the destination cloned query updated.
        /// </summary>
        /// <param name="src">The source.</param>
        /// <param name="dest">The dest.</param>
        private void ApplyHierarchyChanges(Dictionary<string, HierarchyCompareResult> src, Dictionary<string, HierarchyCompareResult> dest)
        {
            // We clone on destination only available queries which were creted on source database
            foreach (var hierarchyCompareResult in dest.Where(x => 
                src.ContainsKey(x.Key)
                && (x.Value.State == HierachyState.Created || x.Value.State == HierachyState.Moved)))
            {
                // Only QuerySource and QuerySourceField items are handled; entries of any other
                // item type pass through unchanged.
                if(hierarchyCompareResult.Value.Item is QuerySource)
                {

                    var currentQuerySource = (QuerySource)hierarchyCompareResult.Value.Item;
                    // The filter above guarantees the key exists in src, but this cast assumes the
                    // source entry under the same key holds a QuerySource as well.
                    var srcQuerySource = (QuerySource)src[hierarchyCompareResult.Key].Item;

                    // When the source query source is unchecked, the destination item keeps the
                    // values the hierarchy compare produced.
                    if(srcQuerySource.Checked)
                    {
                        currentQuerySource.Alias = srcQuerySource.Alias;
                        currentQuerySource.DataSourceCategoryName = srcQuerySource.DataSourceCategoryName;
                        // The conversion to int and back yields the same bool as
                        // srcQuerySource.Selected.
                        currentQuerySource.Selected = (srcQuerySource.Selected ? 1 : 0) != 0;
                        // After the source settings are applied, the destination item is marked
                        // Unchanged.
                        currentQuerySource.PhysicalChange = (int)QuerySourceStatus.Unchanged;
                        currentQuerySource.ExtendedProperties = srcQuerySource.ExtendedProperties;
                    }                   
                }
                else if(hierarchyCompareResult.Value.Item is QuerySourceField)
                {
                    // Here we will check, check source field is available or not

                    var currentQuerySourceField = (QuerySourceField)hierarchyCompareResult.Value.Item;
                    // The compare result keys for fields are built so that the parent query source
                    // key can be recovered from the field key below.
                    var srcQuerySourceField = (QuerySourceField)src[hierarchyCompareResult.Key].Item;

                    // Get query source id from field id
                    var querySourceKey = hierarchyCompareResult.Key.Substring(0, hierarchyCompareResult.Key.LastIndexOf(@"_"));
                    // The parent key is everything before the last underscore; for example,
                    // "abc_def_12" gives "abc_def". A key with no underscore makes LastIndexOf
                    // return -1 and Substring throw, and a parent key absent from src makes the
                    // indexer throw.
                    var querySource = (QuerySource)src[querySourceKey].Item;

                    // Field settings are gated on the parent query source's Checked flag, not on
                    // any flag of the field itself.
                    if(querySource.Checked)
                    {
                        currentQuerySourceField.Alias = srcQuerySourceField.Alias;
                        currentQuerySourceField.Visible = srcQuerySourceField.Visible;
                        currentQuerySourceField.Filterable = srcQuerySourceField.Filterable;
                        currentQuerySourceField.PhysicalChange = (int)QuerySourceStatus.Unchanged;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Determines whether the connection has querysource.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns><c>true</c> if connection has querysource, <c>false</c> otherwise.</returns>
        private bool HasQuerySources(Connection connection)
        {
            // Returns true when at least one top-level entry has a checked child in its own
            // QuerySources collection. It returns false when either level is empty.
            return connection.DBSource.QuerySources.Any(q => q.QuerySources.Any(x => x.Checked));
        }

        /// <summary>
        /// Copies the advanced setting.
        /// </summary>
        /// <param name="workspaceDetail">The workspace detail.</param>
        private void CopyAdvancedSettings(WorkspaceDetail workspaceDetail)
        {
            // When advanced settings are not requested, none of the four copy steps runs.
            if (!workspaceDetail.CopyAdvancedSettings)
            {
                return;
            }

            // The hash is computed once from the source tenant id and shared by all four steps
            // that follow.
            var settingsHash = ComputeSettingsHash(workspaceDetail.SourceId);
            CopyPerformanceSettings(workspaceDetail, settingsHash);
            CopySecuritySettings(workspaceDetail, settingsHash);
            CopyOtherSettings(workspaceDetail, settingsHash);
            CopyDataSourceCategories(workspaceDetail, settingsHash);
        }
        
        /// <summary>
        /// Copies the category sub category.
        /// </summary>
        /// <param name="workspaceDetail">The workspace detail.</param>
        /// <param name="categoryType">Type of the category.</param>
        /// <param name="srcCatSelector">The source cat selector.</param>
        public void CopyCategorySubCategory(WorkspaceDetail workspaceDetail, CategoryType categoryType, Func<List<Category>> srcCatSelector)
        {
            // The selector is invoked once, and the same source categories are compared against
            // every destination tenant.
            var sourceCategories = srcCatSelector();
            // Because this flag is declared outside the tenant loop, once it is switched to true
            // below it stays true for every later tenant.
            var onlyUseExistingCategories = (workspaceDetail.ReuseExistCategory ? 1 : 0) != 0;

            foreach (var x in workspaceDetail.WorkspaceTenants)
            {
                var catToInsert = new List<Category>();
                var catToUpdate = new List<Category>();
                var dbCategories = new List<Category>();
                // Dashboard categories and report categories come from different logic objects.
                // Each call returns the destination tenant's existing category tree.
                if (categoryType == CategoryType.Dashboard)
                {
                    dbCategories = dashboardLogic.GetDashboardCategoryTreeSturcture(x.TenantId, (true ? 1 : 0) != 0);
                }
                else
                {
                    dbCategories = reportLogic.GetReportCategoryTreeStructure(x.TenantId, categoryType, true, (false ? 1 : 0) != 0);
                }

                // Top-level names are compared ignoring case under the current culture, so a
                // source "Sales" matches a destination "SALES". The result is null both when the
                // destination list is empty and when no name matches.
                foreach (var srcCatetoryTenant in sourceCategories)
                {
                    // We will have to process category one by one
                    // from source to destination base on category name as different
                    // For each source category, we start to check with source database
                    var categoryInDestinationDatabase = dbCategories.Count == 0
                      ? null
                      : dbCategories.Where(z => string.Equals(z.Name, srcCatetoryTenant.Name, StringComparison.CurrentCultureIgnoreCase))
                    .FirstOrDefault() ?? null;

                    // If there is match, we will check sub items again until there are not matched
                    if (categoryInDestinationDatabase != null)
                    {

                        // We will check sub categories/sub reports again dashboards
                        foreach (var srcSubCat in srcCatetoryTenant.SubCategories.Where(z => z.Checked))
                        {

                            // Only checked source sub categories are considered. One whose name
                            // already exists under the matched parent goes to the update list
                            // instead of being created again.
                            var foundMatchCategories = categoryInDestinationDatabase.SubCategories.Where(z => string.Equals(z.Name, srcSubCat.Name, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();

                            // Only if category name are not exits in destination database
                            if (foundMatchCategories != null)
                            {
                                catToUpdate.Add(foundMatchCategories);
                                continue;
                            }

                            // Sub categories with an empty name are skipped, but only after the
                            // match check above.
                            if (string.IsNullOrEmpty(srcSubCat.Name))
                            {
                                continue;
                            }

                            // We will have to add a sub category to parent match category
                            catToInsert.Add(new Category()
                            {
                                Id = Guid.NewGuid(),
                                Name = srcSubCat.Name,
                                Type = srcSubCat.Type,
                                TenantId = x.TenantId,
                                ParentId = categoryInDestinationDatabase.Id
                            });
                        }

                        // The matched parent is always added to the update list, even if none of
                        // its sub categories were checked.
                        catToUpdate.Add(categoryInDestinationDatabase);
                    }
                    else
                    {
                        // We update the original category as one when we don't find database
                        if (!string.IsNullOrEmpty(srcCatetoryTenant.Name))
                        {
                            // An unmatched named category is recreated with a new id and no
                            // parent. Its checked sub categories get ParentId = cat.Id, so the
                            // hierarchy is rebuilt before anything is inserted. Sub category names
                            // are not checked for emptiness in this branch.
                            var cat = new Category()
                            {
                                Id = Guid.NewGuid(),
                                Name = srcCatetoryTenant.Name,
                                Type = srcCatetoryTenant.Type,
                                TenantId = x.TenantId,
                                ParentId = null
                            };

                            catToInsert.Add(cat);

                            // We will copy all sub categories
                            foreach (var subCat in srcCatetoryTenant.SubCategories.Where(z => z.Checked))
                            {
                                catToInsert.Add(new Category()
                                {
                                    Id = Guid.NewGuid(),
                                    Name = subCat.Name,
                                    Type = subCat.Type,
                                    TenantId = x.TenantId,
                                    ParentId = cat.Id
                                });
                            }
                        }
                        else
                        {
                            // A nameless unmatched source category adds nothing, but it turns this
                            // flag on, and it reaches InsertCategoriesAndUpdateRoles as
                            // replaceCategory.
                            onlyUseExistingCategories = (true ? 1 : 0) != 0;
                        }
                    }
                }

                // This call is made once per tenant even when both lists are empty, so that
                // tenant's roles are still loaded and written back.
                InsertCategoriesAndUpdateRoles(catToInsert, catToUpdate, x.TenantId, onlyUseExistingCategories, categoryType);
            }
        }

        /// <summary>
        /// Copies the category.
        /// </summary>
        /// <param name="catToInsert">The cat to insert.</param>
        /// <param name="catToUpdate">The cat to update.</param>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="replaceCategory">if set to <c>true</c> [replace category].</param>
        /// <param name="categoryType">Type of the category.</param>
        private void InsertCategoriesAndUpdateRoles(List<Category> catToInsert, List<Category> catToUpdate, Guid? tenantId, bool replaceCategory, CategoryType categoryType)
        {
            // We will insert category here
            Repository.Insert(catToInsert);

            // Get list role by tenant
            var roles = Repository.GetRolesByTenant(tenantId);

            // For each role, we will update role permission
            foreach (var role in roles)
            {
                // With replaceCategory set, each role first gets a catch-all entry with id
                // Guid.Empty if it lacks one, and then all of its category entries are marked
                // Savable.
                if(replaceCategory)
                {
                    if (categoryType == CategoryType.Dashboard)
                    {
                        // For dashboards, the variable is true when no entry has id Guid.Empty. An
                        // entry with that id, the role's tenant and IsGlobal true is then added.
                        var allDashboardFolder = role.Permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories.Find(z => z.Id == Guid.Empty) == null;
                        if(allDashboardFolder)
                        {
                            var cat = new Category()
                            {
                                Id = Guid.Empty,
                                TenantId = role.TenantId,
                                IsGlobal = true
                            };
                            // The third argument is true here, unlike the report branch and the
                            // per-category calls below.
                            role.Permission = PermissionUtil.AddSavableReportingCategories(role.Permission, cat, (true ? 1 : 0) != 0);
                        }

                    }
                    else
                    {
                        // For reports, the check looks for any entry of Report type rather than
                        // the empty id. When there is none, an empty-id entry with IsGlobal false
                        // is added.
                        var reportFolder = role.Permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories.Find(z => z.Type == (int)CategoryType.Report) == null;

                        if(reportFolder)
                        {
                            var cat = new Category()
                            {
                                Id = Guid.Empty,
                                TenantId = role.TenantId,
                                IsGlobal = false
                            };

                            role.Permission = PermissionUtil.AddSavableReportingCategories(role.Permission, cat, (false? 1 : 0) != 0);
                        }
                    }


                    // This runs after the possible additions above, so a newly added catch-all
                    // entry is also marked Savable.
                    role.Permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories.ForEach(z => { z.Savable = (true ? 1 : 0) != 0; });
                }

                foreach (var category in catToInsert)
                {
                    // If user not create new dashboard/report folder
                    // Have permission for user, please add into category
                    if (role.Permission != null)
                    {
                        // Inserted categories are added only to roles whose Permission is not
                        // null; the update loop below makes no such check.
                        role.Permission = PermissionUtil.AddSavableReportingCategories(role.Permission, category, (false ? 1 : 0) != 0);
                    }
                }

                foreach (var category in catToUpdate)
                {
                    // These entries are existing destination categories, so the role's current
                    // permission entries are updated rather than new ones added.
                    role.Permission = PermissionUtil.UpdateSavableReportingCategories(role.Permission, category, (false ? 1 : 0) != 0);
                }
            }

            // Update permission to destination
            Repository.UpdateRolePermission(roles);
        }

        /// <summary>
        /// Copies the data.
        /// </summary>
        /// <param name="workspaceDetail">The workspace detail.</param>
        /// <param name="sourceConns">The source conns.</param>
        private void CopyDataModelInTransaction(WorkspaceDetail workspaceDetail, List<Connection> sourceConns)
        {
            // When copying the data model is not requested, validation, the connection check and
            // the transaction are all skipped.
            if (!workspaceDetail.CopyDataModel)
            {
                return;
            }

            // Validation runs before any database work or transaction.
            ValidateWorkspace(workspaceDetail, sourceConns);
            var errors = new ModelErrors();
            // Check with user has connection to copy. It's useful for on-premise
            bool hasNoConnection = workspaceDetail.WorkspaceTenants.Any(x => x.DestinationConnections.Count == 0);
            // If even one tenant has no destination connections, the whole copy is rejected with
            // BadRequest before the transaction opens.
            if(hasNoConnection)
            {
                errors.AddError(string.Empty, Messages.WorkspaceNotReadyToCopy, HttpStatusCode.BadRequest);
                throw new TelteraModelException(errors);
            }

            // The transaction timeout is QueryTimeoutValue in seconds, or 360 when the settings or
            // the value are null; for example, a value of 120 gives a two-minute scope.
            var performanceSetting = advancedSettingLogic.GetPerformanceSettings(null);

            // we open transaction here with custom timeout
            using (var tran = new TransactionScope(TransactionScopeOption.Required, TimeSpan.FromSeconds(performanceSetting?.QueryTimeoutValue ?? 360)))
            {
                // This call throws if any connection failed. In that case Complete is skipped, the
                // scope rolls back, and the relationship copy never runs.
                CopyDataModelToDestinations(workspaceDetail, errors);
                CopyWorkspaceRelationships(workspaceDetail);

                // Reached only when both copy steps return without throwing, which commits the
                // work done inside the scope.
                tran.Complete();
            }
        }

        /// <summary>
        /// Copies the report access rights.
        /// 
        /// Note: Since the permission information is stored in both role and in the user permission table, we will need to collect information from
        /// both the role and user permission and add into user permission
        /// </summary>
        /// <param name="workspace">The workspace.</param>
        /// <param name="srcdestReportKeyValueCollection">The reportidcollection.</param>
        /// <param name="srcDashboardReportKeySelector">The srcdashboardreportid.</param>
        /// <param name="destinationDashboardReportKeySelector">The destreportid.</param>
        /// <param name="destinationDashboardReportTenantIdKeySelector">The destdashboardownertenant.</param>
        public void CopyReportAccessRight<T>(WorkspaceDetail workspace, Dictionary<Guid?, List<T>> srcdestReportKeyValueCollection, Func<List<Guid>> srcDashboardReportKeySelector, Func<T, Guid> destinationDashboardReportKeySelector, Func<T, Guid?> destinationDashboardReportTenantIdKeySelector) where T : class
        {
            // Getting source dashboard id
            var sourceReportIds = srcDashboardReportKeySelector();

            // Each workspace tenant is a destination whose roles may receive translated role
            // permissions.
            var destTenants = workspace.WorkspaceTenants.Select(x => x.TenantId).ToList();

            // Getting all permissions of the source items
            var sourcesPermissions = Repository.GetUserPermissionBydDashboardReports<T>(sourceReportIds).
                Where(q => (typeof(T) == typeof(Report) ? q.ReportId : q.DashboardId) != null)
                .GroupBy(q => typeof(T) == typeof(Report) ? q.ReportId : q.DashboardId)
                .ToDictionary(q => q.Key, q => q.ToList());

            // Destination roles are grouped by tenant, so each copied item looks up roles only in
            // its own tenant. Source roles come from the source tenant alone.
            var destRoles = Repository.GetRoleByTenants(destTenants).GroupBy(x => x.TenantId).ToDictionary(x => x.Key, x => x.ToList());
            var sourceRoles = Repository.GetRoleByTenants(new List<Guid?>() { workspace.SourceId });
            var insertedPers = new List<DBUserPermission>();
            
            // Permissions are keyed by ReportId when T is Report and by DashboardId otherwise;
            // entries with a null id were dropped before grouping.
            foreach (var sourcePermission in sourcesPermissions)
            {                
                foreach (var perm in sourcePermission.Value)
                {
                    // Source items with no entry in the source-to-destination mapping get no
                    // copied permissions. This check repeats for every permission of the item.
                    if(srcdestReportKeyValueCollection.ContainsKey(sourcePermission.Key))
                    {
                        if (perm.AssignedType == AssignedType.Role)
                        {
                            // For role-assigned permissions, AssignedTo holds a JSON array of
                            // source role ids.
                            var assignedRoleIds = JsonConvert.DeserializeObject<List<Guid>>(perm.AssignedTo);
                            foreach (var report in srcdestReportKeyValueCollection[sourcePermission.Key])
                            {
                                // Roles are mapped by name. A source role "Editors" with id A
                                // becomes the destination tenant's role "Editors" with id B, so
                                // AssignedTo becomes a JSON array holding B.
                                var sourceRoleNeedToAssign = sourceRoles.Where(x => assignedRoleIds.Contains(x.Id)).Select(x => x.Name).ToList();
                                if(destRoles.TryGetValue(destinationDashboardReportTenantIdKeySelector(report), out var roles))
                                {
                                    var destRole = roles?.Where(x => sourceRoleNeedToAssign.Contains(x.Name)).ToList();
                                    // If the destination tenant has no role with a matching name,
                                    // no permission is created for that destination item.
                                    if(destRole != null && destRole.Count > 0)
                                    {
                                        var assignedTo = JsonConvert.SerializeObject(destRole.Select(x => x.Id));
                                        var p = new DBUserPermission();
                                        p.Id = Guid.NewGuid();
                                        if (typeof(T) == typeof(Report))
                                            p.ReportId = destinationDashboardReportKeySelector(report);
                                        else
                                            p.DashboardId = destinationDashboardReportKeySelector(report);
                                        p.AssignedTo = assignedTo;
                                        p.AssignedType = AssignedType.Role;
                                        // The access right id is reused as is; only the item id
                                        // and the assigned roles are translated.
                                        p.AccessRightId = perm.AccessRightId;
                                        insertedPers.Add(p);
                                    }
                                }

                            }

                        }
                        else
                        {
                            // Non-role permissions are recreated as user-type entries with an
                            // empty "[]" assignment, so the original AssignedTo value is not
                            // carried over.
                            foreach (var report in srcdestReportKeyValueCollection[sourcePermission.Key])
                            {
                                var p = new DBUserPermission();
                                p.Id = Guid.NewGuid();
                                if (typeof(T) == typeof(Report))
                                    p.ReportId = destinationDashboardReportKeySelector(report);
                                else
                                    p.DashboardId = destinationDashboardReportKeySelector(report);
                                p.AssignedTo = "[]";
                                p.AssignedType = AssignedType.User;
                                p.AccessRightId = perm.AccessRightId;
                                insertedPers.Add(p);
                            }
                        }
                    }
                }
            }
            // The repository is called only when at least one permission was built.
            if(insertedPers.Count > 0)
                Repository.Insert(insertedPers);
        }

        /// <summary>
        /// Copies the data model to the destination connections.
        /// </summary>
        /// <param name="workspaceDetail">The workspace detail.</param>
        /// <param name="errors">The errors.</param>
        private void CopyDataModelToDestinations(WorkspaceDetail workspaceDetail, ModelErrors errors)
        {
            // Index loops are used so that i and ii can be formatted into the error message,
            // identifying the tenant and connection positions.
            for (var i = 0; i < workspaceDetail.WorkspaceTenants.Count; i++)
            {
                var srcTenantConn = workspaceDetail.WorkspaceTenants[i];
                for (var ii = 0; ii < srcTenantConn.DestinationConnections.Count; ii++)
                {
                    var connDestination = srcTenantConn.DestinationConnections[ii];
                    // A connection is skipped only when CopyOption holds an explicit false for it;
                    // connections with no entry are copied.
                    if (workspaceDetail.CopyOption.ContainsKey(connDestination.Id) && !workspaceDetail.CopyOption[connDestination.Id])
                    {
                        continue;
                    }

                    try
                    {
                        // Each connection's failure is logged and recorded rather than rethrown,
                        // so the remaining connections are still attempted.
                        CopyWorkspaceDataSources(workspaceDetail, srcTenantConn, connDestination);
                    }
                    catch (Exception ex)
                    {
                        LogMessage(ex.ToString());
                        errors.AddError(string.Format(Resource.Messages.ErrorCopyingDataFromTenantToConnection, i, ii), ex.Message, HttpStatusCode.BadRequest);
                    }
                }
            }

            // After every connection has been tried, any recorded error throws. This keeps the
            // caller's TransactionScope from being completed.
            if (errors.Errors.Any())
            {
                throw new TelteraModelException(errors);
            }
        }
    }
}
