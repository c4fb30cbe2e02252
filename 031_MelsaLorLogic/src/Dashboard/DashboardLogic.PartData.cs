/*
 * Loads the query results behind a dashboard part, lists the embedded reports a part uses, and
 * builds a readable summary of a part's filters. LoadDashboardPartData checks access and loads the
 * part's report definition. It then copies the part's saved filter values and operators onto that
 * definition's filter fields and passes the altered definition to fusionLogic.Query. The id-based
 * overload only fetches the stored part and delegates to it. GetEmbeddedReportsOrReportParts walks
 * the elements of a table or chart part, and LoadFilterDescription joins per-filter texts of the
 * form "name operator value".
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using System;
using MelsaLor.Logic.Authorization;
using Dashboards = MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Enums.FilterOperator;

namespace MelsaLor.Logic.Dashboard
{
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
		/// <summary>
		/// Load Dashboard Part data
		/// </summary>
		public FusionResult LoadDashboardPartData(DashboardPart dashboardPart, Guid? tenantId = null,
            int expandedLevel = -1,
            List<FilterItem> filters = null, Guid? masterReportId = null,
            bool inheritMasterReportFilter = false, PagingInfo paging = null, Dictionary<string, string> overridingFilterValue = null,
            Dictionary<string, Guid> overridingFilterOperator = null, List<SortParam> sortOrders = null, bool loadDefaultData = false)
        {
            // Module access is checked before any dashboard or report is loaded.
            ValidateTenantModuleAccess();
            ReportDefinition reportDefinition;

            // A part without a DashboardId is not tied to an existing dashboard, so the
            // create-dashboard permission is required in place of the dashboard check.
            if (dashboardPart.DashboardId != null)
            {
                ValidateExistingDashboard(dashboardPart.DashboardId.Value);
            }
            else
            {
                AuthorizationService.RequirePermission(p => p.Dashboards.CanCreateNewDashboard.Value);
            }

            // An empty list stands in for missing filters so the FirstOrDefault lookup in the
            // filter loop below can run without a null check.
            if (dashboardPart.Filters == null)
            {
                dashboardPart.Filters = new List<DashboardPartFilterField>();
            }

            // ReportId must be set; reading Value on a null Guid? throws
            // InvalidOperationException.
            reportDefinition = reportDesignerLogic.GetReportDefinition(dashboardPart.ReportId.Value, ReportProperty.ReportPart);
            // Only non-global reports get the tenant access check; global reports skip it.
            if (reportDefinition != null && !reportDefinition.IsGlobal)
            {
                AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext() { Repository = Repository, TenantId = reportDefinition.TenantId });
            }

            ReportPermissionFilter.ValidateAccessibleReport(reportDefinition, Repository, extensibility);
            // If no report part has the dashboard part's ReportPartId, FindIndex returns -1 and
            // the indexing below throws.
            var partIndex = reportDefinition.ReportPart.FindIndex(p => p.ReportPartId == dashboardPart.ReportPartId);

            // PreviewRecord is set to 0 before the query runs on this definition.
            reportDefinition.PreviewRecord = 0;

            var reportPart = reportDefinition.ReportPart[partIndex];
            // The dashboard part's own record count replaces the one stored on the report part for
            // this query.
            reportPart.NumberOfRecord = dashboardPart.NumberOfRecord;

            // For view-selector content the saved part state becomes the "View" property, and
            // SyncReportPartContent is called afterwards so the content reflects the change.
            if (dashboardPart.ReportPartState != null &&
                (reportPart.ReportPartContent is ListOfValueViewSelectorPartContent))
            {
                (reportPart.ReportPartContent.Properties as dynamic)["View"] = dashboardPart.ReportPartState;
                reportPart.SyncReportPartContent();
            }

            if (reportDefinition.ReportFilter.FilterFields != null)
            {
                var currentTenantId = UserContext.Current.CurrentTenant?.TenantID;

                // Query source fields are fetched in one repository call, and only for filter
                // fields with ManualDisplay set; for any other field the lookup inside the loop
                // finds nothing.
                var reportFilterFields = reportDefinition.ReportFilter.FilterFields.Where(p => p.ManualDisplay).ToList();
                var ReportFilterFieldIds = reportFilterFields.Select(p => p.QuerySourceFieldId).ToList();
                var querySourceFields = Repository.GetQuerySourceFieldByIds(ReportFilterFieldIds);

                // Every filter field is visited, but only those matched by FilterFieldId to one of
                // the dashboard part's filters are changed.
                foreach (var reportFilterField in reportDefinition.ReportFilter.FilterFields)
                {
                    var userReportFilterField = dashboardPart.Filters.FirstOrDefault(p => p.FilterFieldId.Equals(reportFilterField.Id));
                    if (userReportFilterField != null)
                    {
                        var querySourceField = querySourceFields.FirstOrDefault(p => p.Id == reportFilterField.QuerySourceFieldId);
                        // In a global report, a parameter field marked MatchedTenant is pinned to
                        // the current tenant with EqualsManualEntry, and continue skips the
                        // dashboard value. For example, whatever value the dashboard filter holds,
                        // such a field filters on the current tenant id.
                        if (querySourceField != null && reportDefinition.IsGlobal)
                        {
                            if (!string.IsNullOrEmpty(currentTenantId))
                            {
                                if (querySourceField.IsParameter && querySourceField.MatchedTenant)
                                {
                                    reportFilterField.Value = currentTenantId;
                                    reportFilterField.OperatorId = MelsaLor.Framework.Enums.FilterOperator.FilterOperator.EqualsManualEntry.GetUid();
                                    continue;
                                }
                            }
                        }

                        // An empty dashboard value keeps the report's own value, and a null
                        // dashboard operator keeps the report's operator.
                        if (!string.IsNullOrEmpty(userReportFilterField.Value))
                        {
                            reportFilterField.Value = userReportFilterField.Value;
                        }
                        reportFilterField.OperatorId = userReportFilterField.OperatorId ?? reportFilterField.OperatorId;
                    }
                }
            }
            // With loadDefaultData, the part's own default expand level and paging replace
            // whatever the caller passed.
            if (loadDefaultData)
            {
                expandedLevel = GetDefaultExpandLevel(reportDefinition.ReportPart[partIndex]);
                paging = GetReportPartPagingInfo(reportDefinition.ReportPart[partIndex]);
            }

            // The query runs on the altered definition and the located part index, using the Id of
            // the current user's tenant.
            return fusionLogic.Query(reportDefinition, partIndex, UserContext.Current?.CurrentTenant?.Id, expandedLevel, filters, masterReportId, inheritMasterReportFilter, paging, overridingFilterValue, overridingFilterOperator, sortOrders: sortOrders);
        }

		/// <summary>
		/// Load Dashboard Part data by id
		/// </summary>
		public FusionResult LoadDashboardPartData(Guid dashboardPartId, Guid? tenantId = null,
        int expandedLevel = -1,
        List<FilterItem> filters = null, Guid? masterReportId = null,
        bool inheritMasterReportFilter = false, PagingInfo paging = null, Dictionary<string, string> overridingFilterValue = null,
        Dictionary<string, Guid> overridingFilterOperator = null, List<SortParam> sortOrders = null, bool loadAll = false, bool loadDefaultData = false)
        {
            ValidateTenantModuleAccess();

            // The stored part is loaded and handed to the overload above, which carries out the
            // dashboard, report and tenant checks on it.
            var dashboardPart = Repository.GetDashboardPart(dashboardPartId);
            return LoadDashboardPartData(dashboardPart, tenantId, expandedLevel, filters, masterReportId, inheritMasterReportFilter, paging, overridingFilterValue, overridingFilterOperator, sortOrders, loadDefaultData);
        }
        /// <summary>
        /// Get All EmbeddedReports Or ReportParts
        /// </summary>
        public object GetEmbeddedReportsOrReportParts(Guid dashboardPartId)
        {
            // Both lists are returned together in an anonymous object and stay empty when nothing
            // is found.
            var embededReports = new List<ReportDefinition>();
            var embededReportParts = new List<ReportPartDefinition>();
            var dashboardPart = Repository.GetDashboardPart(dashboardPartId);

            // Unlike the object overload, this method requires the stored part to have a
            // DashboardId; a null one throws here.
            ValidateExistingDashboard(dashboardPart.DashboardId.Value);

            var reportDefinition = reportDesignerLogic.GetReportDefinition(dashboardPart.ReportId.Value, ReportProperty.ReportPart);

            if (reportDefinition != null)
            {
                if (!reportDefinition.IsGlobal)
                {
                    AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext() { Repository = Repository, TenantId = reportDefinition.TenantId });
                }
            }

            var partIndex = reportDefinition.ReportPart.FindIndex(p => p.ReportPartId == dashboardPart.ReportPartId);
            var reportPart = reportDefinition.ReportPart[partIndex];
            // Only table and chart content, compared case-insensitively, is scanned; any other
            // type, or missing content, returns the two empty lists.
            if (reportPart.ReportPartContent == null || (!reportPart.ReportPartContent.Type.EqualsIgnoreCase("table") && !reportPart.ReportPartContent.Type.EqualsIgnoreCase("chart")))
            {
                return new { embededReports = embededReports, embededReportParts = embededReportParts };
            }
            //Get embedded reports
            var allElements = reportPart.ReportPartContent.GetAllElements(false);
            // Each element that names an embedded report contributes either the whole report or
            // only the report parts it uses.
            foreach (var element in allElements)
            {
                var embededReportId = element.GetUsedEmbeddedReport();
                if (embededReportId != null)
                {
                    var usedEmbeddedReportParts = element.GetUsedEmbeddedReportParts();
                    if (embededReportId != null)
                    {
                        // An embedded report that fails to load, or whose tenant the user may
                        // not access, is skipped, so one such reference does not stop the
                        // listing of the others.
                        try
                        {
                            var embededReport = reportDesignerLogic.GetReportDefinition(embededReportId.Value, ReportProperty.ReportPart);
                            if (embededReport != null && !embededReport.IsGlobal)
                            {
                                AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext() { Repository = Repository, TenantId = embededReport.TenantId });
                            }
                            // For example, an element that uses parts A and B of report R adds
                            // only A and B to the part list, while an element that names R with no
                            // parts adds R itself.
                            if (usedEmbeddedReportParts.Count == 0)
                            {
                                embededReports.Add(embededReport);
                            }
                            else
                            {
                                embededReportParts.AddRange(embededReport.ReportPart.Where(p => usedEmbeddedReportParts.Contains(p.ReportPartId)).ToList());
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
            }
            return new { embededReports = embededReports, embededReportParts = embededReportParts };
        }

        /// <summary>
        /// Load description for the DashboardPart filters
        /// </summary>
        public DashboardPart LoadFilterDescription(List<Guid> reportIds, DashboardPart dashboardPart)
        {
            ValidateTenantModuleAccess();
            // The description is cleared first, so each early return leaves it as an empty string.
            dashboardPart.FilterDescription = string.Empty;
            if (dashboardPart.Filters == null || dashboardPart.Filters.Count == 0)
            {
                return dashboardPart;
            }

            // The report is read again from the repository so its filter fields can supply aliases
            // for filters without a display name.
            var report = Repository.GetReport(dashboardPart.ReportId.Value, ReportProperty.ReportPart, null, null, ReportExtraProperty.None);
            if (report.ReportFilter == null || report.ReportFilter.FilterFields == null || report.ReportFilter.FilterFields.Count == 0)
            {
                return dashboardPart;
            }

            var reportFilterFields = report.ReportFilter.FilterFields;

            // Operators from all groups are flattened with their group name kept, because the
            // drop-down branch below tests the group. The projection is deferred and is
            // re-enumerated for each filter lookup.
            var allOperatorsFromGroups = Repository.GetReportFilterOperatorGroups().SelectMany(p => p.FilterOperators, (group, oper) => new
            {
                Id = oper.Id,
                Label = oper.Label,
                Name = oper.Name,
                GroupName = group.Name
            });

            var dynamicDropDownFilterFields = new List<ReportFilterField>();
            // Without explicit report ids, only the part's own report supplies drop-down data
            // sources.
            if (reportIds == null || reportIds.Count == 0)
            {
                reportIds = new List<Guid>() { dashboardPart.ReportId.Value };
            }
            foreach (var id in reportIds)
            {
                // Data sources from every listed report are pooled, so a drop-down value can refer
                // to a field from any of them.
                var freshReport = Repository.GetReport(id);
                dynamicDropDownFilterFields.AddRange(Repository.GetReportFilterFieldDataSources(freshReport));
            }

            var filterDescriptions = new List<string>();

            const string valueSeparator = " | ";
            const string valueSeparatorReplacement = ", ";
            const string dropDownValueSeparator = "|DashboardPartFilterFieldDDL|";

            foreach (var dashboardPartFilterField in dashboardPart.Filters)
            {
                // A missing display name falls back to the alias of the matching report filter
                // field; if none matches, the name stays blank.
                if (string.IsNullOrWhiteSpace(dashboardPartFilterField.DisplayName))
                {
                    var reportFilterField = reportFilterFields.FirstOrDefault(p => p.Id.Equals(dashboardPartFilterField.FilterFieldId));
                    if (reportFilterField != null)
                    {
                        dashboardPartFilterField.DisplayName = reportFilterField.Alias;
                    }
                }

                // A null value becomes empty so the Replace and Split calls below do not fail.
                dashboardPartFilterField.Value = dashboardPartFilterField.Value ?? string.Empty;
                var currentOperator = allOperatorsFromGroups.FirstOrDefault(p => p.Id.Equals(dashboardPartFilterField.OperatorId));
                var description = string.Empty;
                var val = string.Empty;

                // With an unknown operator, both description and value stay empty, and the entry
                // holds only the display name.
                if (currentOperator != null)
                {
                    description = currentOperator.Label;

                    // The null-check operators have no value of their own, so the operator name is
                    // shown in the value position.
                    if (currentOperator.Name.Equals("isNull") || currentOperator.Name.Equals("isNotNull"))
                    {
                        val = currentOperator.Name;
                    }
                    else if (currentOperator.GroupName.Equals("DropDownListConstraint") && !string.IsNullOrEmpty(dashboardPartFilterField.Value))
                    {
                        // The stored value is split on the drop-down separator, and the second
                        // piece is parsed as the id of a data source field. Fewer than two pieces
                        // throw IndexOutOfRangeException, a malformed id throws FormatException,
                        // and an id with no matching field throws NullReferenceException when
                        // SourceFieldName is read.
                        var referenceId = Guid.Parse(dashboardPartFilterField.Value.Split(new[] { dropDownValueSeparator }, StringSplitOptions.RemoveEmptyEntries)[1]);
                        val = dynamicDropDownFilterFields.FirstOrDefault(p => p.Id == referenceId).SourceFieldName;
                    }
                    else if (currentOperator.Name.Equals("SpecificTimePeriod") && !string.IsNullOrEmpty(dashboardPartFilterField.Value))
                    {
                        // The stored time-period value is shown by its Name; a value absent from
                        // TimePeriods.All throws NullReferenceException.
                        val = TimePeriods.All.FirstOrDefault(p => p.Value == dashboardPartFilterField.Value).Name;
                    }
                    else
                    {
                        // Multiple values stored as "A | B" are shown as "A, B", so they do not
                        // clash with the " | " used to join the descriptions.
                        val = dashboardPartFilterField.Value.Replace(valueSeparator, valueSeparatorReplacement);
                    }
                }

                // Each entry reads as display name, operator label and value, for example "Region
                // Equals A, B".
                filterDescriptions.Add(string.Format("{0} {1} {2}", dashboardPartFilterField.DisplayName, description, val));
            }

            // Entries are joined in the order of the part's filters.
            dashboardPart.FilterDescription = string.Join(" | ", filterDescriptions);
            return dashboardPart;
        }
    }
}
