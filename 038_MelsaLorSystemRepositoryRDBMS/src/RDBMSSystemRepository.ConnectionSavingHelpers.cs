/*
 * Private helpers of the partial repository class that save query-source state for a connection,
 * reset role permissions, and decide whether reports, dashboards and fields count as changed or
 * visible. SaveConnectionQuerySource runs a fixed sequence of batches. Each batch flattens the
 * nested query sources, filters them by IsSelected, adjusts flags, approval or timestamps, stamps
 * and maps them to parameters, and executes Queries.UpdateQuerySource; a delete step sits between
 * the approval and metadata batches. UpdateRoleDetailWithVisibleQuerySource merges cron-flagged
 * query sources into each role's visible list and writes back only the roles it marked as changed.
 */
using MelsaLor.Framework.Constants;
using Dapper;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.UserManagement;
using MelsaLor.Logging;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// currConn is the stored connection and connSend the incoming one. Each step filters by
        /// IsSelected at the moment it runs, and earlier steps clear that flag on the same objects,
        /// so reordering the steps changes which query sources later steps select.
        /// </summary>
        private void SaveConnectionQuerySource(Connection currConn, Connection connSend)
        {
            // Handle LogicalQuerySourceFields
            LoadLogicalQuerySourceFields(connSend);

            // QuerySources is two levels deep; SelectMany flattens the inner lists before the
            // IsSelected filter.
            var queriesToUpdate = connSend.DBSource.QuerySources.SelectMany(x => x.QuerySources)
                 .Where(q => q.IsSelected).ToList();

            // The flag is cleared before stamping and mapping, so the rows written by this batch
            // carry IsSelected false.
            queriesToUpdate.ForEach(c => c.IsSelected = false);

            StampQuerySources(queriesToUpdate, true);

            var queryParams = MappingQuerySourceToParams(queriesToUpdate);

            Execute(Queries.UpdateQuerySource, queryParams, commandTimeout: null);

            // Reset change track
            var originQuerySources = currConn.DBSource.QuerySources.SelectMany(x => x.QuerySources)
                                      .Where(q => q.IsSelected).ToList();

            originQuerySources.ForEach(x => x.IsSelected = false);
            // Unlike the first batch, the fields of these query sources are cleared too.
            originQuerySources.SelectMany(q => q.QuerySourceFields).ToList().ForEach(c => c.IsSelected = false);

            StampQuerySources(originQuerySources, true);

            var resetQueryParams = MappingQuerySourceToParams(originQuerySources);

            Execute(Queries.UpdateQuerySource, resetQueryParams, commandTimeout: null);

            // Update modified/SendApproval
            var originQuerySources1 = currConn.DBSource.QuerySources.SelectMany(x => x.QuerySources)
                .Where(q => q.IsSelected).ToList();

            foreach (var currQuerySource in originQuerySources1)
            {
                // DefaultIfEmpty adds the placeholder only when connSend has no query sources at
                // all. When sources exist but none has a matching Id, FirstOrDefault returns null.
                var approvedQuerySource = connSend
                    .DBSource.QuerySources
                    .SelectMany(q => q.QuerySources)
                    .DefaultIfEmpty(new QuerySource { QuerySourceFields = new List<QuerySourceField>() })
                    .FirstOrDefault(q => q.Id == currQuerySource.Id);

                MapQuerySource(currQuerySource, approvedQuerySource);
                // If any field on either side has IsModified, the approval is Modified. For
                // example, one modified field in connSend's copy gives Modified; no modified
                // fields on either side gives SendApproval.
                if (currQuerySource.QuerySourceFields.Any(q => q.IsModified)
                    || approvedQuerySource.QuerySourceFields.Any(q => q.IsModified)
                    )
                {
                    currQuerySource.Approval = (int)ApprovalStatus.Modified;
                }
                else
                    currQuerySource.Approval = (int)ApprovalStatus.SendApproval;
            }
            StampQuerySources(originQuerySources1, true);

            var originQuerySourceParams = MappingQuerySourceToParams(originQuerySources1);
            Execute(Queries.UpdateQuerySource, originQuerySourceParams, commandTimeout: null);

            // Handle Deleted
            var deletedQuerySources = connSend.DBSource.QuerySources.SelectMany(x => x.QuerySources)
                .Where(q => q.IsSelected).ToList();

            // DeleteQuerySourceById is only called with a non-empty id list.
            if (deletedQuerySources.Any())
            {
                DeleteQuerySourceById(deletedQuerySources.Select(q => q.Id).ToList());
            }

            // Update Metadata
            var querySources = currConn.DBSource.QuerySources.SelectMany(x => x.QuerySources)
                .Where(q => q.IsSelected).ToList();

            // DateTime.Now is read separately for each item, so timestamps can differ slightly
            // between a query source and its fields.
            querySources.ForEach(c => c.Modified = DateTime.Now);
            querySources.SelectMany(q => q.QuerySourceFields).ToList().ForEach(c => c.Modified = DateTime.Now);

            StampQuerySources(querySources, true);

            var querySourceParams = MappingQuerySourceToParams(querySources);
            Execute(Queries.UpdateQuerySource, querySourceParams, commandTimeout: null);
        }

        /// <summary>
        /// Copies only the alias, the data source category id and name, and the parent id into
        /// currQuerySource; every other property is left as it was.
        /// </summary>
        private void MapQuerySource(QuerySource currQuerySource, QuerySource querySource)
        {
            currQuerySource.Alias = querySource.Alias;

            currQuerySource.DataSourceCategoryId = querySource.DataSourceCategoryId;
            currQuerySource.DataSourceCategoryName = querySource.DataSourceCategoryName;

            currQuerySource.ParentQuerySourceId = querySource.ParentQuerySourceId;

        }

        /// <summary>
        /// Set IsSelected as false for QuerySourceField that belong to unselected QuerySource
        /// </summary>
        private void ResetQuerySourceFieldsStatusOfUnselectedQuerySources(Connection currConn)
        {
            // Only the early return depends on this filtered list. The statement itself is keyed
            // solely by the connection id.
            var unselectedQuerySources = currConn.DBSource.QuerySources.SelectMany(x => x.QuerySources)
                .Where(q => q.IsSelected).ToList();

            if (unselectedQuerySources.Count == 0)
            {
                return;
            }

            Execute(Queries.ResetQuerySourceFieldsStatusOfUnselectedQuerySources, new { connectionId = currConn.Id }, commandTimeout: null);
        }

        /// <summary>
        /// The result is true for a global report. Otherwise the stored report with the same id is
        /// loaded.
        /// </summary>
        private bool IsReportChanged(Framework.Models.DBStructure.Report report)
        {
            if (report.IsGlobal)
                return true;

            Framework.Models.DBStructure.Report foundGlobalReport = SelectByField<Framework.Models.DBStructure.Report>(r => r.Id, report.Id, CommonConstants.IGNORE_EXCEPTION_IF_COLUMN_NOT_EXIST).FirstOrDefault();

            if (foundGlobalReport == null)
                return false;

            // Past the first check report.IsGlobal is already false, so this returns true as well;
            // the method returns false only when no stored row with that id is found.
            if (foundGlobalReport.IsGlobal)
                return report.IsGlobal == false;

            return true;
        }

        /// <summary>
        /// Follows the same decision steps as IsReportChanged: it returns false only when the
        /// dashboard is not global and no stored dashboard with its id exists.
        /// </summary>
        private bool IsDashboardChanged(Framework.Models.DBStructure.Dashboard dashboard)
        {
            if (dashboard.IsGlobal)
                return true;

            Framework.Models.DBStructure.Dashboard foundGlobalDashboard = SelectByField<Framework.Models.DBStructure.Dashboard>(r => r.Id, dashboard.Id, CommonConstants.IGNORE_EXCEPTION_IF_COLUMN_NOT_EXIST).FirstOrDefault();

            if (foundGlobalDashboard == null)
                return false;

            if (foundGlobalDashboard.IsGlobal)
                return dashboard.IsGlobal == false;

            return true;
        }

        /// <summary>
        /// currentValue is cast through object to Entity, so a T that is not an Entity throws
        /// InvalidCastException. Permissions whose selected property equals its Id and that are not
        /// already Deleted are marked Deleted and merged back.
        /// </summary>
        void ResetPermission<T>(Expression<Func<UserPermission, object>> selector, T currentValue, Guid? roleId)
        {
            var filteredPermissions = SelectByField(selector, ((Entity)(object)currentValue).Id);
            var foundUserPermissions = filteredPermissions.Where(r => r.ExecutionType != (int)ReportActionType.Deleted).ToList();

            // Nothing is merged when every matching permission is already Deleted or none match.
            if (!foundUserPermissions.Any())
            {
                return;
            }

            foundUserPermissions.ForEach(r => r.ExecutionType = (int)ReportActionType.Deleted);

            MergeAccessRights(foundUserPermissions, true);
        }

        /// <summary>
        /// Returns false if any origin field referenced by gField's expression fields has Visible
        /// false. With no expression fields, or with none of them found in originFields, it returns
        /// true. For example, ids {A, B} where B is hidden gives false.
        /// </summary>
        private bool IsFieldVisible(QuerySourceField gField, List<QuerySourceField> originFields)
        {
            var expressionFields = gField.ExpressionFields.Select(q => q.FieldId).Distinct();

            // Empty expression-field ids are left out of the lookup in originFields.
            var expressionFieldIds = expressionFields.Where(q => q != Guid.Empty);

            var expressionSourceFields = originFields.Where(q => expressionFieldIds.Contains(q.Id)).ToList();

            if (expressionSourceFields.Any(q => !q.Visible))
                return false;

            return true;
        }

        /// <summary>
        /// Returns early on null or empty input and again when the role query returns no rows.
        /// </summary>
        private void UpdateRoleDetailWithVisibleQuerySource(List<QuerySource> cronQuerySources, Guid? roleId)
        {
            if (cronQuerySources == null || cronQuerySources.Count == 0)
            {
                return;
            }

            cronQuerySources = cronQuerySources.Where(c => c.IsCrons).ToList();
            var cronFields = cronQuerySources.Where(q => q.IsCrons).ToList();

            var roles = Query<RoleDetail>(Queries.GetAllRolesWithQuerySources, new { RoleId = roleId }, commandTimeout: null);

            var updatedRoleDetails = new List<RoleDetail>();

            if (roles.Count == 0)
                return;

            foreach (var role in roles)
            {
                var changedQuerySource = false;
                // A role with no visible query sources gets an empty list, so the inner loop is
                // skipped.
                var querySources = role.VisibleQuerySources ?? new List<QuerySource>();

                foreach (var newQuerySource in querySources)
                {
                    newQuerySource.QuerySourceFields = newQuerySource.QuerySourceFields ?? new List<QuerySourceField>();
                    // Only visible query sources whose Id matches a cron query source are merged.
                    var originSource = cronFields.FirstOrDefault(q => q.Id == newQuerySource.Id);
                    if (originSource != null)
                    {
                        originSource.QuerySourceFields = originSource.QuerySourceFields ?? new List<QuerySourceField>();

                        var currentQuerySourceFields = originSource.QuerySourceFields.Where(c => c.IsCrons).Select(c => c.Id).ToList();
                        var cronQuerySourceFields = originSource.QuerySourceFields.Where(c => c.IsCrons).Select(c => c.Id).ToList();

                        //Remove morel
                        newQuerySource.QuerySourceFields.RemoveAll(q => currentQuerySourceFields.Except(cronQuerySourceFields).Contains(q.Id) && originSource.QuerySourceFields.Contains(q));

                        //Add missing
                        if (newQuerySource.QuerySourceFields.Count == originSource.QuerySourceFields.Count(c => c.IsCrons))
                        {
                            // The cron fields are appended only when the role's field count equals
                            // the origin's cron field count. For example, 3 fields against 3 cron
                            // fields yields 6 fields, and the role is marked changed.
                            newQuerySource.QuerySourceFields.AddRange(originSource.QuerySourceFields.Where(c => c.IsCrons));
                            changedQuerySource = true;
                        }
                    }
                }

                if (changedQuerySource)
                {
                    // querySources is the list whose items were edited in place; reassigning it
                    // keeps it in place when VisibleQuerySources was null.
                    role.VisibleQuerySources = querySources;
                    updatedRoleDetails.Add(role);
                }
            }

            // This is called even when no role changed, with an empty list.
            UpdateRoleVisibleQuerySources(updatedRoleDetails);
        }

        private void LoadRoleUsers(RoleDetail role)
        {
            // Replaces any existing Users collection with the result of GetUsersByRole for this
            // role id.
            role.Users = GetUsersByRole(role.Id);
        }

        private void LoadCommonFilterField(SubscriptionCommonFilterField subscriptionFilterField)
        {
            // Loads the common filter field by its id and attaches it to the subscription filter
            // field.
            subscriptionFilterField.CommonFilterField = Select<CommonFilterField>(subscriptionFilterField.CommonFilterFieldId);
        }
    }
}
