/*
 * Loads and rewrites the query sources each role may see, and supports tenant, user, query source
 * and subscription handling for a relational store through Query, Execute and SelectByField. When
 * a query source's fields are saved, each role's visible copy of that source is pruned or extended
 * to match, and only the roles that changed are written back in one batch. For tenant and user
 * removal, the delete and update statements are built as one concatenated SQL string and returned
 * to the caller; nothing is executed there. Other helpers fill insert and update defaults, build
 * Dapper parameters for user search, add, update and delete query sources, and attach stored
 * filter fields to subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Dapper;

using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework;
using System.Data;
using MelsaLor.Framework.Constants;
using MelsaLor.Logging;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Paging;
using Newtonsoft.Json;
using System.Data.SqlClient;
using MelsaLor.Framework.Models.Dashboard;

using ReportDesignerFrameworkModels = MelsaLor.Framework.Models.ReportDesigner;

using ReportParameter = MelsaLor.Framework.Models.ReportDesigner.ReportParameter;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Public methods
        /// <summary>
        /// Only the first returned row is used, and an empty list comes back both when no role is
        /// found and when the role's list is null, so callers never receive null.
        /// </summary>
        public List<QuerySource> GetRoleQuerySources(Guid roleId)
        {
            var roleDetail = Query<RoleDetail>(Queries.GetRoleQuerySources, new { id = roleId }).FirstOrDefault();

            if (roleDetail != null)
            {
                return roleDetail.VisibleQuerySources ?? new List<QuerySource>();
            }
            else
            {
                return new List<QuerySource>();
            }
        }

        public virtual void UpdateRoleVisibleQuerySources(List<RoleDetail> roles)
        {
            // Dapper runs the command once for each element of the list, so an empty or null list
            // returns early without touching the database.
            if (roles == null || roles.Count == 0)
                return;
            Execute(Queries.UpdateRoleVisibleQuerySources, roles);
        }

        public void UpdateRoleVisibleQuerySourceFields(List<QuerySourceField> savedQuerySourceFields, Guid selectedQuerySourceId, Guid? tenantId)
        {
            var querySourceFields = GetQuerySourceFields(selectedQuerySourceId);
            // The query source id comes from the first loaded field, not from
            // selectedQuerySourceId; if the source has no fields it is null, no role entry matches
            // it, and no role is updated.
            Guid? querySourceId = querySourceFields.FirstOrDefault()?.QuerySourceId;

            // check modified fields
            List<QuerySourceField> currentItems = savedQuerySourceFields
                .Where(x => x.Visible)
                .ToList();
            // get all role detail with query source that contains modified querySourceField
            var rolePool = Query<RoleDetail>(Queries.GetAllRolesWithQuerySources, new { TenantId = tenantId });
            var result = new List<RoleDetail>();

            // Each role is checked on its own, and the changed flag decides whether that role
            // joins the batch update at the end.
            foreach (var roleDetail in rolePool)
            {
                var changed = false;
                var visibleQuerySources = roleDetail.VisibleQuerySources ?? new List<QuerySource>();
                var visibleQuerySource = visibleQuerySources.FirstOrDefault(x => x.Id == querySourceId);
                int beginCount;

                if (visibleQuerySource != null)
                {
                    // remove the fields that don't belong to the query source
                    {
                        visibleQuerySource.QuerySourceFields = visibleQuerySource.QuerySourceFields ?? new List<QuerySourceField>();
                        beginCount = visibleQuerySource.QuerySourceFields.Count;
                        // Fields stored under this source entry but carrying another QuerySourceId
                        // are dropped, and a drop in the count marks the role as changed.
                        visibleQuerySource.QuerySourceFields.RemoveAll(x => x.QuerySourceId != querySourceId);
                        if (beginCount != visibleQuerySource.QuerySourceFields.Count)
                            changed = true;
                    }
                    // just handles for the case selecting all fields 
                    if (visibleQuerySource.QuerySourceFields.Count == currentItems.Count)
                    {
                        // get all the fields which exists more in the selected table but doesn't exists in the new current table
                        var missedInNewTableField = querySourceFields.Where(x => !currentItems.Any(c => c.Id == x.Id)).ToList();
                        // For example, if the role holds 3 fields, 3 saved fields are visible and
                        // the stored source has 5 fields, the 2 stored fields whose ids are not
                        // among the saved ones are added to the role.
                        if (missedInNewTableField.Count > 0)
                        {
                            visibleQuerySource.QuerySourceFields.AddRange(missedInNewTableField);
                            changed = true;
                        }
                    }
                    else // otherwise it handles the rest by checking the missing fields
                    {
                        // Ids come from the fields currently stored as visible, so any field the
                        // role holds outside that set is removed; a role with fields A, B and C
                        // against visible A and B loses C.
                        var selectedQuerySourceFieldIds = querySourceFields.Where(x => x.Visible).Select(x => x.Id).ToList();
                        if (visibleQuerySource.QuerySourceFields.Any(x => !selectedQuerySourceFieldIds.Contains(x.Id)))
                        {
                            beginCount = visibleQuerySource.QuerySourceFields.RemoveAll(x => !selectedQuerySourceFieldIds.Contains(x.Id));
                            changed = true;
                        }
                    }
                    // if the modified flags is set to true, append them to the list for updating
                    if (changed == true)
                    {
                        roleDetail.VisibleQuerySources = visibleQuerySources;
                        // Only roles with a real change are collected, so the batch update leaves
                        // the other roles untouched.
                        result.Add(roleDetail);
                    }
                }
            }
            // update role visible query sources
            UpdateRoleVisibleQuerySources(result);
        }

        public int UpdateSubscriptionEmailWhenUpdatingUser(Guid userId, string email)
        {
            // The email is wrapped in percent signs before being passed as the Email parameter, so
            // the statement can match it as a LIKE pattern, and the affected row count is
            // returned.
            return Execute(Queries.UpdateSubscriptionEmailWhenUpdatingUser, new { UserId = userId, Email = string.Format("%{0}%", email) });
        }
        #endregion

        #region Protected methods
        protected virtual void UpdateRoleDetail(RoleDetail roleDetail)
        {
            Update(roleDetail);
        }

        protected virtual void InsertRoleDetail(RoleDetail roleDetail)
        {
            Insert(roleDetail);
        }

        /// <summary>
        /// A caller-supplied Id and Created are kept, and Modified falls back to Created, so a new
        /// entity with neither set ends up with equal Created and Modified UTC times.
        /// </summary>
        protected void SetInsertDefaultValue<T>(T entity)
            where T : Entity
        {
            if (entity.Id == Guid.Empty)
            {
                entity.Id = Guid.NewGuid();
            }
            entity.Created = entity.Created ?? DateTime.UtcNow;
            entity.Modified = entity.Modified ?? entity.Created;
        }

        protected void SetUpdateDefaultValue<T>(T entity)
            where T : Entity
        {
            // Modified is always overwritten, unlike the insert defaults, which keep existing
            // values.
            entity.Modified = DateTime.UtcNow;
        }

        /// <summary>
        /// The statements go connections first, then reports, then dashboards, with the tenant's
        /// own delete appended last; the method only builds and returns the SQL text.
        /// </summary>
        protected string GenerateDeleteTenantQuery(Guid tenantId)
        {
            var queryBuilder = new StringBuilder();

            var connections = GetConnections(tenantId);

            // generate delete query for related tenant object
            foreach (var connection in connections)
            {
                queryBuilder.Append(Queries.GenerateDeleteConnectionQuery(connection.Id));
            }

            var reports = SelectByField<Report>(x => x.TenantId, tenantId);
            foreach (var report in reports)
            {
                queryBuilder.Append(Queries.GenerateDeleteReportQuery(report.Id));
            }

            var dashboards = SelectByField<Dashboard>(x => x.TenantId, tenantId);
            foreach (var dashboard in dashboards)
            {
                queryBuilder.Append(Queries.GenerateDeleteDashboardQuery(dashboard.Id));
            }

            queryBuilder.Append(Queries.GenerateDeleteTenantQuery(tenantId));

            return queryBuilder.ToString();
        }

        protected string GenerateDeleteRelatedObjectQueryOfDeletedUser(Guid userId)
        {
            var queryBuilder = new StringBuilder();
            // Subscriptions of the user and the update of objects tied to the user come first,
            // followed by per-report and per-dashboard subscription and schedule time deletes for
            // items the user owns.
            queryBuilder.Append(Queries.GenerateDeleteSubscriptionByUser(userId));
            queryBuilder.Append(Queries.UpdateRelatedObjectOfDeletedUser(userId));

            var relatedReports = SelectByField<Report>(x => x.OwnerId, userId);

            var reportIds = relatedReports.Select(report => report.Id).ToList();

            reportIds.ForEach(id =>
                queryBuilder.Append(Queries.GenerateDeleteSubscriptionByReport(id))
                .Append(Queries.GenerateDeleteReportScheduleTimeByReport(id)));

            var relatedDashboards = SelectByField<Dashboard>(x => x.OwnerId, userId);

            var dashboardIds = relatedDashboards.Select(dashboard => dashboard.Id).ToList();

            dashboardIds.ForEach(id =>
                queryBuilder.Append(Queries.GenerateDeleteSubscriptionByDashboard(id))
                .Append(Queries.GenerateDeleteDashboardScheduleTimeByDashboard(id)));

            // Only the SQL text is returned; running it is left to the caller.
            return queryBuilder.ToString();
        }

        protected DynamicParameters GenerateUserDetailSearchParameters(List<SearchCriteria> searchCriteria)
        {
            var parameters = new DynamicParameters();
            // A null criteria list yields empty parameters rather than failing.
            if (searchCriteria == null)
                return parameters;
            string like = "%{0}%";
            foreach (var criteria in searchCriteria)
            {
                // For Like, a literal percent in the value is bracketed before wrapping, so "50%"
                // becomes "%50[%]%" and matches a literal percent under SQL Server LIKE rules.
                var value = criteria.Operation == SearchOperation.Like ? string.Format(like, criteria.Value.Replace("%", "[%]")) : criteria.Value;
                // Only the UserName key, in any case, becomes a parameter; other keys are ignored,
                // and a repeated UserName key leaves the last value in the parameters.
                if (criteria.Key.Equals("UserName", StringComparison.OrdinalIgnoreCase))
                    parameters.Add("UserName", value, DbType.String);

            }

            return parameters;
        }

        protected virtual void AddQuerySource(QuerySource querySource)
        {
            // A fresh Id is always assigned, replacing any Id the caller set.
            querySource.Id = Guid.NewGuid();
            querySource.Modified = DateTime.UtcNow;
            Execute(Queries.AddQuerySource, querySource);
        }

        protected virtual void UpdateQuerySource(QuerySource querySource)
        {
            querySource.Modified = DateTime.UtcNow;
            Execute(Queries.UpdateCustomQuerySource, querySource);
        }

        protected int DeleteQuerySourceById(List<Guid> querySourceIds)
        {
            if (querySourceIds == null || querySourceIds.Count == 0)
                return 0;
            // Each id is also passed as AccountId so that both delete statements can bind it from
            // the same parameter objects.
            var params_ = querySourceIds.Select(x => new { Id = x, AccountId = x }).ToList();
            int result = 0;
            // Fields are deleted before their query sources, and the returned value is the sum of
            // rows affected by both commands, run once per id.
            result += Execute(Queries.DeleteQuerySourceFieldByQuerySourceId, params_);
            result += Execute(Queries.DeleteQuerySourceById, params_);
            return result;
        }

        private void LoadSubscriptionFilters(List<Subscription> subscriptions)
        {
            if (subscriptions == null || subscriptions.Count == 0)
                return;
            // Only the first subscription decides the branch, so the list is treated as all report
            // subscriptions or all common ones.
            if (subscriptions.First().ReportId == null)
                LoadSubscriptionCommonFilterFields(subscriptions);
            else
                LoadReportSubscriptionFilterFields(subscriptions);
        }

        private void LoadReportSubscriptionFilterFields(List<Subscription> subscriptions)
        {
            if (subscriptions == null || subscriptions.Count == 0)
            {
                return;
            }

            // The report of the first subscription is used for all of them; Value is read
            // directly, so a null ReportId throws here.
            var reportId = subscriptions.First().ReportId;
            var report = GetReport(reportId.Value, ReportProperty.General);

            if (report.ReportFilter == null || report.ReportFilter.FilterFields == null || report.ReportFilter.FilterFields.Count == 0)
            {
                return;
            }

            // Only filter fields flagged as right-side dynamic are kept to mark the loaded
            // subscription fields below.
            var rightSideIsDynamicFields = report.ReportFilter.FilterFields.Where(x => x.IsRightSideDynamic).ToList();

            foreach (var subscription in subscriptions)
            {
                var subscriptionFilterFields = SelectByField<SubscriptionFilterField>(x => x.SubscriptionId, subscription.Id);
                // Loaded fields are appended to the subscription's existing list, which must
                // already be non-null.
                subscription.SubscriptionFilterFields.AddRange(subscriptionFilterFields);

                subscriptionFilterFields.ForEach(subsFilterField =>
                {
                    var reportDesignerFilterField = rightSideIsDynamicFields.FirstOrDefault(x => x.Id == subsFilterField.FilterFieldId);
                    if (reportDesignerFilterField != null)
                    {
                        // A subscription field is flagged dynamic when its FilterFieldId matches a
                        // dynamic filter field of the report.
                        subsFilterField.IsRightSideDynamic = true;
                    }
                });
            }
        }

        private void LoadSubscriptionCommonFilterFields(List<Subscription> subscriptions)
        {
            foreach (var subscription in subscriptions)
            {
                // The loaded list replaces any previous common filter fields on the subscription.
                subscription.SubscriptionCommonFilterFields = SelectByField<SubscriptionCommonFilterField>(x => x.SubscriptionId, subscription.Id);
                // Right-side values are decrypted in place right after loading, so callers get the
                // plain values.
                subscription.SubscriptionCommonFilterFields.ForEach(x => x.DecryptRightSideValue());
            }
        }
        #endregion
    }
}
