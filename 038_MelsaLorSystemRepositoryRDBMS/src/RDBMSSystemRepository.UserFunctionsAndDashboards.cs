/*
 * Moves a report or template to another category inside a transaction, builds user-defined
 * function descriptors from query-source functions, loads dashboards with their filters,
 * permissions and schedules, and maps filter field ids to report ids.
 * GetSupportedUserDefineFunction passes the rows from GetFunctionsForFieldProperty to
 * FilterUserDefineFunctionByConnections, which turns each qualifying row into a ReportFunction.
 * GetDashboard either uses a saved draft snapshot or reads stored rows, loading only the sections
 * asked for. When filters are loaded, it calls GetDashboardPartFilterFields, which loads each
 * referenced report and attaches that report's filter definitions to the dashboard parts' filter
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportCustomFunction;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.RDBMS.Models;
using MelsaLor.Utility;
using Newtonsoft.Json;
using System.Transactions;
using MelsaLor.Framework;

namespace MelsaLor.SystemRepository.RDBMS
{
    using ReportCustomFunction = MelsaLor.Framework.Models.ReportCustomFunction.ReportCustomFunction;

    /// <summary>
    /// RDBMS System Repository
    /// </summary>
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Report and Template
        /// <summary>
        /// Move Report Or Template To Other Category
        /// </summary>
        /// <param name="report">Report</param>
        /// <returns>result</returns>
        public bool MoveReportOrTemplateToOtherCategory(Report report)
        {
            // Both lists start empty, so for a non-global report the Delete and
            // DeleteSchedulesByIds calls below receive empty lists.
            var userPermissions = new List<UserPermission>();
            var deletedScheduleIds = new List<Guid>();

            // For a global report, the admin user's permission rows and every schedule id for the
            // report are gathered before the transaction opens, and both are removed inside it.
            if (report.IsGlobal)
            {
                userPermissions = SelectByField<UserPermission>(p => p.ReportId, report.Id, false).Where(r => r.PrincipalId == SystemConfiguration.AdminUserId).ToList();
                deletedScheduleIds = Query<Subscription>(Queries.GetReportSchedulesByReportId, new { reportId = report.Id }, false).Select(s => s.Id).ToList();
            }

            // Every write below commits only if Complete is reached; an exception before then
            // rolls back the permission reset, the move and the deletions together, and it
            // propagates to the caller.
            using (var transactionScope = new TransactionScope())
            {
                // Permissions are reset only when IsReportChanged reports a change; otherwise the
                // existing permission rows stay as they are.
                if (IsReportChanged(report))
                {
                    ResetPermission<Report>(p => p.ReportId, report, report.Id);
                }

                Execute(Queries.MoveReportOrTemplateToOtherCategory, new
                {
                    ReportId = report.Id,
                    Name = report.Name,
                    CategoryId = report.CategoryId,
                    SubCategoryId = report.SubCategoryId,
                    IsGlobal = report.IsGlobal,
                    Modified = report.Modified,
                    ModifiedBy = report.ModifiedBy,
                    ModifiedById = report.ModifiedById
                });

                // Removes the admin permission rows gathered for a global report before the move.
                Delete(userPermissions, false, false);

                DeleteSchedulesByIds(deletedScheduleIds);

                transactionScope.Complete();

                // The method never returns false; a failure surfaces as an exception instead.
                return true;
            }
        }
        #endregion

        #region User defined functions

        /// <summary>
        /// Gets the functions for field property.
        /// </summary>
        /// <param name="tenantId">The tenant unique identifier.</param>
        public List<FunctionFieldProperty> GetFunctionsForFieldProperty(Guid? tenantId)
        {
            tenantId = tenantId.EmptyToNull();

            return this.Query<FunctionFieldProperty>(Queries.GetQuerySourceFunction, new { TenantId = tenantId }, false);
        }

        /// <summary>
        /// Gets the supported user define function.
        /// </summary>
        /// <param name="tenantId">The tenant unique identifier.</param>
        /// <param name="connectionIds">The connection unique ids.</param>
        /// <returns>ReportFunction list.</returns>
        public List<ReportFunction> GetSupportedUserDefineFunction(Guid? tenantId, List<Guid> connectionIds = null)
        {
            // A null result from the query becomes an empty list, so the filter step always gets a
            // list.
            var querySourceFunctions = GetFunctionsForFieldProperty(tenantId) ?? new List<FunctionFieldProperty>();
            return this.FilterUserDefineFunctionByConnections(querySourceFunctions, connectionIds);
        }

        /// <summary>
        /// Filter user define functions by available connections
        /// </summary>
        public List<ReportFunction> FilterUserDefineFunctionByConnections(List<FunctionFieldProperty> querySourceFunctions, List<Guid> connectionIds = null)
        {
            querySourceFunctions = querySourceFunctions ?? new List<FunctionFieldProperty>();

            var reportFunctions = new List<ReportFunction>();
            // A null or empty connectionIds list means no filtering; only a non-empty list keeps
            // just the functions whose ConnectionId it contains.
            if (connectionIds != null)
            {
                if (connectionIds.Count > 0)
                {
                    querySourceFunctions = querySourceFunctions.Where(p => connectionIds.Contains(p.ConnectionId)).ToList();
                }
            }

            foreach (var querySourceFunction in querySourceFunctions)
            {
                // The placeholders become connection, category and query-source names. For
                // example, connection "Sales", category "dbo" and query source "GetTotal" give
                // "Sales.dbo.GetTotal".
                var name = "{0}.{1}.{2}";
                // Rows with blank extended properties, or with neither ExpressionLevel nor
                // FieldLevel set, produce no function at all.
                if (!String.IsNullOrWhiteSpace(querySourceFunction.ExtendedProperties))
                {
                    var extendedProperties = JsonConvert.DeserializeObject<UserFunctionExtendedProperty>(querySourceFunction.ExtendedProperties);
                    if (extendedProperties.ExpressionLevel || extendedProperties.FieldLevel)
                    {
                        name = String.Format(name, querySourceFunction.ConnectionName, querySourceFunction.QuerySourceCategoryName, querySourceFunction.QuerySourceName);

                        // These key/value pairs go to the caller with the function. The connection
                        // string passes through RemovePassword with the configured pass phrases
                        // first, and the booleans are stored as "True" or "False".
                        var extendedPropertyKeyValue = new Dictionary<string, string>
                        {
                            { "ConnectionName", querySourceFunction.ConnectionName },
                            { "CategoryName", querySourceFunction.QuerySourceCategoryName },
                            { "QuerySourceName", querySourceFunction.QuerySourceName },
                            { "ServerTypeId", Convert.ToString(querySourceFunction.ServerTypeId) },
                            { "ConnectionId", Convert.ToString(querySourceFunction.ConnectionId) },
                            { "ConnectionString", ConnectionStringUtil.RemovePassword(querySourceFunction.ConnectionString, 
                                SystemConfiguration.PassPhrase, SystemConfiguration.PassPhraseV2, SystemConfiguration.PassPhraseV3) },
                            { "FieldLevel", Convert.ToString(extendedProperties.FieldLevel) },
                            { "ExpressionLevel", Convert.ToString(extendedProperties.ExpressionLevel) }
                        };

                        var inputParams = new List<string>();
                        if (!String.IsNullOrEmpty(extendedProperties.InputParams))
                        {
                            // The raw parameter text is split on the separator constant, and each
                            // piece is wrapped with the escape-quote constant. Empty input leaves
                            // the list empty, so the syntax then ends with just a space before the
                            // closing parenthesis.
                            var inputParamStrs = extendedProperties.InputParams.Split(Strings.ToCharArray(Constant.UserFunctionParamsSeparator)).ToList();

                            inputParams = inputParamStrs.Select(s => Strings.Wrap(s, Constant.UserFunctionParamsEscapeQuote)).ToList();
                        }

                        // Syntax is the qualified name followed by "(@ConnName:", the
                        // function-name constant and the wrapped parameters joined by spaces. For
                        // name A.B.C with parameters p and q, the result is
                        // A.B.C(@ConnName:<constant> <wrapped p> <wrapped q>).
                        var syntax = String.Format("{0}(@ConnName:{1} {2})", name, Constant.UserFunction_FunctionName, string.Join(" ", inputParams));
                        var reportFunction = new ReportFunction()
                        {
                            Id = Guid.Parse(querySourceFunction.Id.ToString()),
                            Name = name,
                            Syntax = syntax,
                            ExpressionSyntax = name,
                            ExtendedProperties = extendedPropertyKeyValue,
                            UserDefined = true
                        };

                        reportFunctions.Add(reportFunction);
                    }
                }
            }

            // Duplicates by Name are collapsed to the first one in query order. Two functions
            // sharing connection, category and query-source names therefore yield only one entry.
            reportFunctions = reportFunctions.GroupBy(param => param.Name).Select(param => param.FirstOrDefault()).ToList();
            return reportFunctions;
        }

        /// <summary>
        /// Get User Custom Functions
        /// </summary>
        public List<ReportCustomFunction> GetUserCustomFuntions(string jsonFilePath)
        {
            return UserCustomFunctionUtil.GetUserCustomFuntions(jsonFilePath);
        }

        #endregion

        #region Dashboard

        /// <summary>
        /// Gets the dashboard part.
        /// </summary>
        /// <param name="dashboardPartId">The dashboard part identifier.</param>
        /// <returns>DashboardPart object.</returns>
        public DashboardPart GetDashboardPart(Guid dashboardPartId)
        {
            // Returns null when no part exists. Otherwise it fills Filters with the stored rows
            // but does not resolve their FilterField, unlike GetDashboardPartFilterFields.
            var dashboardPart = Select<DashboardPart>(dashboardPartId);
            if (dashboardPart == null)
            {
                return null;
            }

            dashboardPart.Filters = SelectByField<DashboardPartFilterField>(p => p.DashboardPartId, dashboardPartId, false);

            return dashboardPart;
        }

        /// <summary>
        /// Get Dashboard by Dashboard Id
        /// </summary>
        /// <param name="dashboardId">Dashboard Id</param>
        /// <param name="loadDraft">laod draft</param>
        /// <returns>Dashboard</returns>
        public DashboardDefinition GetDashboard(Guid dashboardId, bool loadDraft = false)
        {
            // DashboardSection.None makes every section block in the overload below run.
            return GetDashboard(dashboardId, DashboardSection.None, loadDraft);
        }

        /// <summary>
        /// Gets the dashboard.
        /// </summary>
        /// <param name="dashboardId">The dashboard unique identifier.</param>
        /// <param name="dashboardSection">The dashboard section.</param>
        /// <param name="loadDraft">load draft.</param>
        /// <returns>Dashboard</returns>
        public DashboardDefinition GetDashboard(Guid dashboardId, DashboardSection dashboardSection = 0, bool loadDraft = false)
        {
            DashboardDefinition dashboard = null;
            // With loadDraft, a TemporaryData row under the dashboard id is deserialized and used
            // as is. None of the section queries run for a found draft.
            if (loadDraft)
            {
                var temporaryData = Select<TemporaryData>(dashboardId);
                if (temporaryData != null)
                {
                    dashboard = JsonConvert.DeserializeObject<DashboardDefinition>(temporaryData.ObjectData);
                }
            }
            if (dashboard == null)
            {
                dashboard = Query<DashboardDefinition>(Queries.GetDashboardById, new { Id = dashboardId }, false).FirstOrDefault();
                if (dashboard == null)
                {
                    // A missing dashboard returns null before ValidateDashboardParts is reached.
                    return dashboard;
                }
                // Each block runs for None or its own section. For example, Permission fills only
                // Accesses and leaves parts, common filters and subscriptions unloaded.
                if (dashboardSection == DashboardSection.None || dashboardSection == DashboardSection.Filter)
                {
                    dashboard.CommonFilterFields = SelectByField<CommonFilterField>(p => p.DashboardId, dashboardId, false);
                    dashboard.DashboardParts = SelectByField<DashboardPart>(p => p.DashboardId, dashboardId, false);
                    // This call must follow the DashboardParts assignment because it reads the
                    // parts just loaded.
                    GetDashboardPartFilterFields(dashboard);
                }

                if (dashboardSection == DashboardSection.None || dashboardSection == DashboardSection.Permission)
                {
                    dashboard.Accesses = this.Query<UserPermission>(Queries.GetAccessesByDashboard(dashboardId));
                }

                if (dashboardSection == DashboardSection.None || dashboardSection == DashboardSection.Schedule)
                {
                    dashboard.Subscriptions = this.Query<Subscription>(Queries.GetSubscriptionByDashboardId(dashboardId), null, null, false);
                    // Each subscription costs one further query for its common filter fields.
                    foreach (var subscription in dashboard.Subscriptions)
                    {
                        subscription.SubscriptionCommonFilterFields = SelectByField<SubscriptionCommonFilterField>(p => p.SubscriptionId, subscription.Id, false);
                    }
                }
            }
            // Runs for both draft and stored dashboards, once they are non-null.
            ValidateDashboardParts(dashboard);
            return dashboard;
        }

        /// <summary>
        /// Gets the dashboard part filter fields.
        /// </summary>
        /// <param name="dashboard">The dashboard.</param>
        public void GetDashboardPartFilterFields(DashboardDefinition dashboard)
        {
            // With no parts there is nothing to attach, and this returns without querying.
            if (dashboard.DashboardParts == null || dashboard.DashboardParts.Count == 0)
            {
                return;
            }

            var dasboardPartIds = dashboard.DashboardParts.Select(p => p.Id).ToList();
            var query = Queries.GetDashboardPartFilterFields(dasboardPartIds);
            // One query fetches the filter rows for all parts at once. No rows means parts keep
            // whatever Filters they had.
            var dashboardPartFilterFields = Query<DashboardPartFilterField>(query, false);
            if (dashboardPartFilterFields == null || dashboardPartFilterFields.Count == 0)
            {
                return;
            }

            // Each distinct report referenced by a part is loaded only once.
            var reportId = dashboard.DashboardParts.Where(p => p.ReportId.HasValue).Select(c => c.ReportId.Value).Distinct().ToList();
            var reportFilterFields = new List<ReportFilterField>();
            foreach (var id in reportId)
            {
                // A report that fails to load is skipped silently, and its filter rows end up with
                // a null FilterField.
                try
                {
                    var report = GetReport(id);
                    var filterFields = report?.ReportFilter?.FilterFields ?? new List<ReportFilterField>();
                    reportFilterFields.AddRange(filterFields);
                }
                catch
                { }
            }

            foreach (var dashboardPartFilterField in dashboardPartFilterFields)
            {
                // The match is the first report filter with the same Id, or null when none is
                // found.
                var reportFilterField = reportFilterFields.FirstOrDefault(p => p.Id == dashboardPartFilterField.FilterFieldId);
                dashboardPartFilterField.FilterField = reportFilterField;
            }

            foreach (var dashboardPart in dashboard.DashboardParts)
            {
                // Rows are grouped per part and ordered by Position. A part with no rows gets an
                // empty list.
                dashboardPart.Filters = dashboardPartFilterFields.Where(p => p.DashboardPartId == dashboardPart.Id).OrderBy(p => p.Position).ToList();
            }
        }
        #endregion

        #region Utilities

        /// <summary>
        /// Gets report id by filter field id
        /// </summary>
        /// <param name="filterFieldIds">Filter fields</param>
        /// <returns>List of report ids</returns>
        public List<Guid> GetReportIdByFilterFieldIds(List<Guid> filterFieldIds)
        {
            var result = new List<Guid>();

            // A null or empty input returns an empty list without running a query.
            if (filterFieldIds == null || filterFieldIds.Count == 0)
            {
                return result;
            }

            return Query<Guid>(Queries.GetReportIdByFilterFieldIds(filterFieldIds), useNoLock: false);
        }
        #endregion
    }

}
