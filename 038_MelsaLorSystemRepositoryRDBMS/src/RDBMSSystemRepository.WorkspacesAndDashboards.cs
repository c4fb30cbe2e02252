/*
 * Reads and writes report and dashboard categories, subscriptions, workspaces, dashboards, roles
 * and users in a relational store, through the class's Query and Execute helpers and the SQL held
 * in Queries. Writes that span several statements run inside a TransactionScope. The scope commits
 * only when Complete is reached, so an exception thrown midway leaves the data unchanged. Adding
 * or updating a workspace first stamps the workspace id onto its tenant and mapping children, then
 * writes the parent before the children. An update replaces the children by deleting and then
 * reinserting them. The protected virtual hooks let a subclass change the statements used for the
 * workspace row and its tenants.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dapper;
using System.Linq;
using System.Dynamic;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.RDBMS;
using MelsaLor.Logging;
using System.Transactions;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Resource;
using MelsaLor.Framework.Models;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Utility;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.UserManagement;
using Newtonsoft.Json;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository: ISystemRepository
    {      
        #region Report Category

        public List<Report> GetReportsOfSpecificCategory(Guid reportCategoryId)
        {
            // Guid.Empty becomes null, so the query receives a null category id rather than an
            // all-zero Guid. What a null id selects is decided by the query text.
            Guid? cid = (reportCategoryId == Guid.Empty) ? default(Guid?) : reportCategoryId;
            return Query<Report>(Queries.GetReportsOfSpecificCategory, new { cid }, buffered: true);
        }

        public int CountReportsOfSpecificCategory(Guid reportCategoryId)
        {
            Guid? cid = (reportCategoryId == Guid.Empty) ? default(Guid?) : reportCategoryId;
            // FirstOrDefault yields 0 when the count query returns no row.
            return Query<int>(Queries.CountReportsOfSpecificCategory, new { cid }, buffered: true).FirstOrDefault();
        }

        #endregion

        #region Subscription

        public bool UpdateReportSubscriptions(List<Subscription> reportSubscriptions)
        {
            // Merge writes the subscriptions and their SubscriptionFilterFields in one scope. If
            // Merge throws, Complete is skipped and disposing the scope rolls everything back, so
            // the method either returns true or throws.
            using (var tran = new TransactionScope())
            {
                this.Merge(reportSubscriptions, p => p.SubscriptionFilterFields, true);
                tran.Complete();
                return true;
            }
        }

        public bool UpdateDashboardSubscriptions(List<Subscription> dashboardSubscriptions)
        {
            using (var tran = new TransactionScope())
            {
                // Same pattern as the report version, but the child collection merged with each
                // subscription is SubscriptionCommonFilterFields.
                this.Merge(dashboardSubscriptions, p => p.SubscriptionCommonFilterFields, true);
                tran.Complete();
                return true;
            }
        }

        #endregion

        #region Dashboard Category

        public List<DashboardDefinition> GetDashboardsOfSpecificCategory(Guid dashboardCategoryId)
        {
            // Maps an empty category id to null in the same way as the report lookup.
            Guid? cid = (dashboardCategoryId == Guid.Empty) ? default(Guid?) : dashboardCategoryId;
            return Query<DashboardDefinition>(Queries.GetDashboardsOfSpecificCategory, new { cid }, buffered: true);
        }

        #endregion

        #region Workspace

        public List<Workspace> GetWorkspaces(Guid? tenantId, string ownerId, bool myWorkspace)
        {
            // A null or empty ownerId becomes a null userId. Any other string must be a valid
            // GUID, or Guid.Parse throws FormatException.
            Guid? userId = string.IsNullOrEmpty(ownerId) ? default(Guid?) : Guid.Parse(ownerId);
            return this.Query<Workspace>(Queries.GetWorkspacesByTenantAndCreator, new { tenantId, myWorkspace, userId }, buffered: true);
        }

        public List<Workspace> GetWorkspaces(string workspaceName)
        {
            return this.Query<Workspace>(Queries.GetWorkspacesByName, new { workspaceName = workspaceName }, buffered: true);
        }

        public WorkspaceDetail GetWorkspace(Guid workspaceId)
        {
            // Returns null when no workspace has this id.
            return Query<WorkspaceDetail>(Queries.GetWorkspaceById, new { id = workspaceId }, buffered: true).FirstOrDefault();
        }

        public List<WorkspaceTenantDetail> GetWorkspaceTenants(Guid workspaceId)
        {
            return Query<WorkspaceTenantDetail>(Queries.GetWorkspaceTenantsByWorkspaceId, new { workspaceId }, buffered: true);
        }

        public List<WorkspaceMappingDetail> GetWorkspaceMappings(Guid workspaceId)
        {
            return Query<WorkspaceMappingDetail>(Queries.GetWorkspaceMappingsByWorkspaceId, new { workspaceId }, buffered: true);
        }

        public List<WorkspaceMappingTenant> GetWorkspaceMappingTenants(Guid workspaceId)
        {
            return Query<WorkspaceMappingTenant>(Queries.GetWorkspaceMappingTenantsByWorkspaceId, new { workspaceId }, buffered: true);
        }

        public WorkspaceDetail AddWorkspace(WorkspaceDetail workspace)
        {
            using (var tran = new TransactionScope())
            {
                var workspaceId = workspace.Id;
                // An id supplied by the caller is kept, and only Guid.Empty gets a fresh one. This
                // happens before the children are stamped, so they receive the final id.
                if (workspaceId.Equals(Guid.Empty))
                {
                    workspace.Id = Guid.NewGuid();
                }

                // Both child lists must be non-null, because ForEach is called on them directly.
                workspace.WorkspaceTenants.ForEach(p => p.WorkspaceId = workspace.Id);
                workspace.WorkspaceMappings.ForEach(p => p.WorkspaceId = workspace.Id);
                // ?? keeps any timestamps the caller already set and fills only the missing ones
                // with the current UTC time.
                workspace.Modified = workspace.Modified ?? DateTime.UtcNow;
                workspace.Created = workspace.Created ?? DateTime.UtcNow;
                // The workspace row is inserted first, then its tenants, then its mappings, then
                // the tenants of every mapping. The last list is flattened, so two mappings
                // holding 2 and 3 tenants yield one list of 5.
                InsertWorkspace(workspace);
                InsertWorkspaceTenant(workspace.WorkspaceTenants);
                Execute(Queries.AddWorkspaceMapping, workspace.WorkspaceMappings);
                Execute(Queries.AddWorkspaceMappingTenant, workspace.WorkspaceMappings.SelectMany(p => p.WorkspaceMappingTenants).ToList());
                tran.Complete();
                return workspace;
            }
        }

        public WorkspaceDetail UpdateWorkspace(WorkspaceDetail workspace)
        {
            using (var tran = new TransactionScope())
            {
                workspace.WorkspaceTenants.ForEach(p => p.WorkspaceId = workspace.Id);
                workspace.WorkspaceMappings.ForEach(p => p.WorkspaceId = workspace.Id);

                var affectedRowsWorkspace = UpdateWorkspaceDetail(workspace);
                // Zero affected rows is treated as a concurrent change or a missing row. Throwing
                // here, inside the scope, means none of the child deletes below run or commit.
                if (affectedRowsWorkspace == 0)
                {
                    throw new TelteraException(Messages.ConcurrencyUpdateOccur);
                }

                // Deletes go from the deepest children up: mapping tenants, then mappings, then
                // workspace tenants. The lists on the incoming object are then reinserted, so any
                // child absent from those lists is removed from the store.
                Execute(Queries.DeleteWorkspaceMappingTenantsByWorkspaceId, new { workspaceId = workspace.Id });
                Execute(Queries.DeleteWorkspaceMappingsByWorkspaceId, new { workspaceId = workspace.Id });
                Execute(Queries.DeleteWorkspaceTenantsByWorkspaceId, new { workspaceId = workspace.Id });

                InsertWorkspaceTenant(workspace.WorkspaceTenants);
                Execute(Queries.AddWorkspaceMapping, workspace.WorkspaceMappings);
                Execute(Queries.AddWorkspaceMappingTenant, workspace.WorkspaceMappings.SelectMany(p => p.WorkspaceMappingTenants).ToList());
                tran.Complete();
                // Modified is set only after the statements have run and the scope has completed,
                // so the returned value is not the one the update statement received.
                workspace.Modified = DateTime.UtcNow;
                return workspace;
            }
        }

        public bool DeleteWorkspace(Guid workspaceId)
        {
            var affectedRows = Execute(Queries.DeleteWorkspace, new { id = workspaceId });
            // Returns false when no row matched the id.
            return affectedRows > 0;  // Workspace is deleted successfully
        }

        /// <summary>
        /// Executes the statement for the workspace row. Subclasses can override it.
        /// </summary>
        protected virtual int InsertWorkspace(WorkspaceDetail workspace)
        {
            return Execute(Queries.AddWorkspace, workspace);
        }

        /// <summary>
        /// Executes the tenant-insert statement with the whole tenant list as its parameter.
        /// </summary>
        protected virtual int InsertWorkspaceTenant(List<WorkspaceTenantDetail> workspaceTenants)
        {
            return Execute(Queries.AddWorkspaceTenant, workspaceTenants);
        }

        /// <summary>
        /// The returned affected-row count is what UpdateWorkspace checks for zero.
        /// </summary>
        protected virtual int UpdateWorkspaceDetail(WorkspaceDetail workspace)
        {
            return Execute(Queries.UpdateWorkspace, workspace);
        }


        #endregion

        #region Dashboard

        /// <summary>
        /// Update Dashboard
        /// </summary>
        /// <param name="dashboardDefinition"></param>
        /// <param name="ignoreConcurrent"></param>
        public void UpdateDashboard(DashboardDefinition dashboardDefinition, bool ignoreConcurrent = false)
        {
            // The update and its concurrency check share one ReadCommitted transaction. If the
            // check throws, the update is not committed. ignoreConcurrent is passed straight to
            // the check along with the affected-row count.
            TransactionUtil.QueryUnderTransactionScope(() =>
            {
                // update dashboard
                UpdateDashboardDetails(dashboardDefinition, out var affectedRowsDashboard);
                // Check if update is over? If yes -> throw error to notify client know
                CheckIfDashboardUpdateHasConcurrentIssues(affectedRowsDashboard, ignoreConcurrent);
            },
            isolationLevel: System.Transactions.IsolationLevel.ReadCommitted);

            // Runs after the transaction has finished, on the same definition object, so it is not
            // part of the update's atomic unit.
            GetDashboardPartFilterFields(dashboardDefinition);
        }

        #region Update private methods

        /// <summary>
        /// Update dashboard main information
        /// </summary>
        /// <param name="dashboardDefinition"></param>
        /// <param name="dashboardAffectedRows"></param>
        private void UpdateDashboardDetails(DashboardDefinition dashboardDefinition, out int dashboardAffectedRows)
        {
            // The out parameter hands the affected-row count back to UpdateDashboard for the
            // concurrency check.
            dashboardAffectedRows = Execute(Queries.UpdateDashboard, dashboardDefinition);
        }


        #endregion

        /// <summary>
        /// Move Dashboard to another category
        /// </summary>
        /// <param name="dashboard"></param>
        /// <returns></returns>
        public bool MoveDashboardToOtherCategory(DashboardDefinition dashboard)
        {
            var permissions = new List<UserPermission>();
            var scheduleIds = new List<Guid>();
            // Permissions and schedule ids are gathered only for a global dashboard, and before
            // the transaction opens. For a non-global dashboard both lists stay empty, so the
            // deletes below receive empty lists. Permission rows whose DashboardId is Guid.Empty
            // are filtered out.
            if (dashboard.IsGlobal)
            {
                permissions = SelectByField<UserPermission>(p => p.DashboardId, dashboard.Id, true).Where(p => p.DashboardId != Guid.Empty).ToList();
                scheduleIds = Query<Subscription>(Queries.GetDashboardSchedulesByDashboardId, new { dashboardId = dashboard.Id }).Select(p => p.Id).ToList();
            }
            using (var tran = new TransactionScope())
            {
                // Only when IsDashboardChanged reports a change are the DashboardId key fields
                // that hold this dashboard's value set to empty. This happens before the move
                // statement runs.
                if (IsDashboardChanged(dashboard))
                {
                    UpdateGuidKeyFieldsToEmptyByKeyFieldValue<Dashboard>(p => p.DashboardId, dashboard);
                }
                // The anonymous object binds Id to the parameter named id. The other values bind
                // by their property names.
                Execute(Queries.MoveDashboardToOtherCategory, new
                {
                    id = dashboard.Id,
                    dashboard.Name,
                    dashboard.CategoryId,
                    dashboard.SubCategoryId,
                    dashboard.IsGlobal
                });
                // The permissions and schedules gathered earlier are deleted in the same scope as
                // the move, so a failure in either delete also undoes the move.
                Delete(permissions);
                DeleteSchedulesByIds(scheduleIds);
                tran.Complete();
                return true;
            }
        }

        /// <summary>
        /// Deletes the dashboard.
        /// </summary>
        /// <param name="dashboardId">The dashboard id.</param>
        /// <param name="hardDelete">Determine whether hard deletes the report or not</param>
        /// <param name="deleteSubscription">Determine whether delete its subscriptions or not</param>
        /// <param name="deleteAccessRight">Determine whether delete its permissions or not</param>
        /// <returns>
        /// true, if dashboard was deleted successfully; otherwise, false.
        /// </returns>
        public virtual bool DeleteDashboard(Guid dashboardId, bool hardDelete = false, bool deleteSubscription = true, bool deleteAccessRight = true)
        {
            // The delete script is built from the four flags before the scope opens, then runs as
            // a single Execute. The method returns true or throws.
            var deleteScript = Queries.GenerateDeleteDashboardQuery(dashboardId, hardDelete, deleteSubscription, deleteAccessRight);
            using (var tran = new TransactionScope())
            {
                Execute(deleteScript);
                tran.Complete();
                return true;
            }
        }

        /// <summary>
        /// Gets the dashboards by category.
        /// </summary>
        /// <param name="criterion">The criterion.</param>
        /// <returns></returns>
        public List<Category> GetDashboardsByCategory(ReportDashboardSearchCriteria criterion)
        {
            // The tenant check is computed once and passed to the query builder.
            // GetDashboardCategories then runs the query with the same criterion.
            bool isNullOrEmptyTenant = IsNullOrEmptyTenant(criterion);
            var query = Queries.GetDashboardsByCategory(criterion, isNullOrEmptyTenant);
            return GetDashboardCategories(query, criterion);
        }

        /// <summary>
        /// Searchs the dashboards.
        /// </summary>
        /// <param name="criterion">The criterion.</param>
        /// <returns></returns>
        public List<Category> SearchDashboards(ReportDashboardSearchCriteria criterion)
        {
            // The criteria list is pruned before the tenant check and query building, so both work
            // on the pruned list.
            this.PruneSearchCriteria(criterion.Criterias);
            bool isNullOrEmptyTenant = IsNullOrEmptyTenant(criterion);
            var query = Queries.SearchDashboards(criterion, isNullOrEmptyTenant);
            return GetDashboardCategories(query, criterion);
        }

        #endregion

        #region Role And User

        /// <summary>
        /// Gets the users by tenant.
        /// </summary>
        /// <param name="tenantId">The tenant id.</param>
        /// <returns></returns>
        public List<UserDetail> GetUsersByTenant(Guid? tenantId)
        {
            return Query<UserDetail>(Queries.GetUsersByTenant, new { tenantId }, buffered: true).ToList();
        }

        /// <summary>
        /// Gets the user role.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns></returns>
        public List<Role> GetRolesByUser(Guid userId)
        {
            return this.Query<Role>(Queries.GetRolesByUser, new { userId }, buffered: true).Select(p => p).ToList();
        }

        /// <summary>
        /// Gets the roles by tenant without its permissions.
        /// </summary>
        /// <param name="tenantId">The tenant id.</param>
        /// <returns></returns>
        public List<RoleDetail> GetRolesByTenantWithoutPermission(Guid? tenantId, bool basicInfo = false)
        {
            var roles = Query<RoleDetail>(Queries.GetRolesByTenantWithoutPermission, new { tenantId = tenantId }, buffered: true).ToList();
            // When basicInfo is true the JSON parsing is skipped and the schedule id lists stay as
            // loaded. Otherwise each role's JSON array strings are parsed into Guid lists, for
            // example an array of two GUID strings gives a list of two ids.
            if (!basicInfo)
            {
                roles.ForEach(p =>
                {
                    p.DashboardScheduleIds = JsonConvert.DeserializeObject<List<Guid>>(p.StrDashboardScheduleIds);
                    p.ReportScheduleIds = JsonConvert.DeserializeObject<List<Guid>>(p.StrReportScheduleIds);
                });
            }

            return roles;
        }

        /// <summary>
        /// Gets the roles by tenant.
        /// </summary>
        /// <param name="tenantId">The tenant id.</param>
        /// <returns></returns>
        public List<RoleDetail> GetRolesByTenant(Guid? tenantId)
        {
            return Query<RoleDetail>(Queries.GetRolesByTenant, new { tenantId = tenantId }, buffered: true).ToList();
        }

        /// <summary>
        /// Update a role's activation status
        /// </summary>
        /// <param name="role">The role object</param>
        /// <returns>The row that affected</returns>
        public int UpdateRoleActivationStatus(Role role)
        {
            // Returns the affected-row count, which is 0 when no role row matched.
            return Execute(Queries.UpdateRoleActivationStatus, role);
        }

        #endregion Role And User
    }
}
