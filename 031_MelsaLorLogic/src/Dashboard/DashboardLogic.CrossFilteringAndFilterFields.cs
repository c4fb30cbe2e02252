/*
 * Finds groups of dashboard parts that share a report containing a cross-filtering report part,
 * pushes sharing permissions down to a dashboard's categories, refreshes a dashboard's common
 * filter fields, and validates filter values before a dashboard is accepted.
 * RefreshCommonFilterFields can replace dashboard.CommonFilterFields. ValidateDashboardFilters
 * reads that same list to map filter field ids to dashboard-level fields. It collects every
 * missing-value and data-type problem into one ModelErrors and throws it as a single
 * TelteraModelException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Reporting;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.Utility;

namespace MelsaLor.Logic.Dashboard
{
    /// <summary>
    /// Handle common business logic for dashboard.
    /// </summary>
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
        /// <summary>
        /// Load groups of dashboard part ids whose report has a cross filtering report part
        /// </summary>
        /// <param name="dashboardId">The ID of the Dashboard</param>
        /// <returns>List of PartID groups</returns>
        public List<List<Guid>> LoadRelatedCrossFilteringDashboardPartIds(Guid dashboardId)
        {
            // The dashboard's existence is checked first. Non-global dashboards are authorized
            // before any of their parts are read.
            ValidateExistingDashboard(dashboardId);

            var dashboard = Repository.Select<DashboardDefinition>(dashboardId);
            AuthorizeNonGlobalDashboard(dashboard);

            var crossGroupReportPartIds = new List<List<Guid>>();
            // Parts without a report are dropped, so each grouping key has a value and
            // GetValueOrDefault below never falls back to Guid.Empty.
            var dashboardParts = Repository.SelectByField<DashboardPart>(part => part.DashboardId, dashboardId).Where(part => part.ReportId != null).ToList();
            var groupByReportIdDict = dashboardParts.GroupBy(part => part.ReportId);

            foreach (var reportPartByReportIdGroup in groupByReportIdDict)
            {
                var relatedReportPartIds = new List<Guid>();
                var reportId = reportPartByReportIdGroup.Key.GetValueOrDefault();
                var reportPartsGroupByReportId = reportPartByReportIdGroup.ToList();
                // Report part definitions are loaded once per report, not once per dashboard part.
                var reportParts = Repository.SelectByField<ReportPartDefinition>(reportPart => reportPart.ReportId, reportId);

                foreach (var reportPart in reportParts)
                {
                    // Report parts with no content or without cross filtering add nothing to the
                    // group.
                    if (reportPart.ReportPartContent == null)
                        continue;

                    if (!reportPart.ReportPartContent.IsCrossFiltering)
                        continue;

                    // Collects the dashboard parts of this report that show a different report
                    // part. Example: parts A (report part X), B (Y) and C (Y) with X
                    // cross-filtering add B and C; if Y is also cross-filtering, A is added too,
                    // giving B, C, A.
                    var relatedIds = reportPartsGroupByReportId.Where(part => part.ReportPartId != reportPart.Id).Select(part => part.Id).ToList();
                    relatedReportPartIds.AddRange(relatedIds);
                }

                // The count is taken before duplicates are removed. A report that yields only one
                // related part forms no group.
                if (relatedReportPartIds.Count > 1)
                {
                    crossGroupReportPartIds.Add(relatedReportPartIds.Distinct().ToList());
                }
            }

            return crossGroupReportPartIds;
        }

        /// <summary>
        /// Update sharing Categories Permission
        /// </summary>
        /// <param name="dashboard">The dashboard.</param>
        public void UpdateSharingCategoriesPermission(DashboardDefinition dashboard)
        {
            // A null dashboard or one with no accesses leaves category permissions unchanged.
            if (dashboard == null || dashboard.Accesses == null || !dashboard.Accesses.Any())
                return;

            // Passes the dashboard's category, subcategory, tenant and global flag with
            // CategoryType.Dashboard to the shared overload.
            UpdateSharingCategoriesPermission(dashboard.Accesses, dashboard.CategoryId, dashboard.SubCategoryId, CategoryType.Dashboard, dashboard.TenantId, dashboard.IsGlobal);
        }

        private void RefreshCommonFilterFields(DashboardDefinition dashboard)
        {
            Guid? currentTenantId = null;
            var isValidFilter = true;
            // Unsaved dashboards (empty Id) skip the refresh and keep the common filter fields
            // they were given.
            if (dashboard.Id != Guid.Empty)
            {
                // These are the filters stored under the dashboard's id. They are compared below
                // with filters loaded from the definition itself.
                var dashboardCommonFilters = this.LoadCommonFilters(dashboard.Id);
                var templateDashboardCommonFilters = new List<CommonFilterField>();

                var templateDashboard = ObjectCloner.Clone(dashboard);

                // For a global dashboard, the clone takes the current user's tenant, which is null
                // when there is no user context or tenant. The passed dashboard's TenantId is not
                // assigned here.
                if (dashboard != null && dashboard.IsGlobal)
                {
                    var currentTenant = UserContext.Current?.CurrentTenant;
                    currentTenantId = currentTenant?.Id;
                    templateDashboard.TenantId = currentTenantId;
                    templateDashboardCommonFilters = this.LoadCommonFilters(templateDashboard);
                }
                else
                {
                    templateDashboardCommonFilters = this.LoadCommonFilters(templateDashboard);
                }

                var filterIds = templateDashboardCommonFilters.Select(_ => _.Id).ToList();
                var dashboardCommonFilterIds = dashboardCommonFilters.Select(_ => _.Id).ToList();

                // A different number of filter ids means the two sets cannot match, so the fields
                // are left as they are.
                if (filterIds.Count != dashboardCommonFilterIds.Count)
                {
                    isValidFilter = false;
                }
                else
                {
                    foreach (var filterId in filterIds)
                    {
                        // Each template filter id must appear among the stored ids. The loop stops
                        // at the first one that is missing.
                        isValidFilter = dashboardCommonFilterIds.Contains(filterId) ? true : false;
                        if (isValidFilter == false)
                        {
                            break;
                        }
                    }
                }

                // Only when the id sets match (for example, stored {F1, F2} and template {F2, F1})
                // are the dashboard's fields replaced by the template ones.
                if (isValidFilter)
                {
                    dashboard.CommonFilterFields = templateDashboardCommonFilters;
                }
            }
        }

        private void ValidateDashboardFilters(DashboardDefinition dashboard)
        {
            var notAllowNullMessage = "@Teltera:FilterIsRequired67C58A8D-0D9E-3AE3-1BE2-8EBC37CB2A3F@";
            var invalidDataTypeMessage = "@Teltera:InvalidDataTypes4b6dee9d@";
            var excludeValueCommonTitle = "@Teltera:Filter52AA45E0-B60F-9E11-6D2C-7B0CFBB9C5F4@";

            // Validate dashboard parts
            var parts = dashboard.DashboardParts.Where(_ => _.ReportPartId != null);
            // Operator rules are fetched once and looked up per filter by OperatorId.
            var filterOperatorRules = this.Repository.GetFilterOperatorRules();

            // Key: CommonField title, Value: instance name list
            var excludeValueErros = new List<object>();
            // Key: CommonField title, Value: instance name list
            var invalidValueErrors = new List<object>();
            var lbCommonFilterFields = new List<string>();
            var invalidFilterFields = new List<string>();

            var commonFilterFieldsWithFilterFieldId = new Dictionary<Guid, CommonFilterField>();
            // Only common fields without a parameter name are mapped. When two common fields list
            // the same filter field id, the first one keeps the entry.
            foreach (var field in dashboard.CommonFilterFields.Where(_ => _ != null && _.ParameterName.IsBlank()))
            {
                if (field.FilterFields != null)
                {
                    var filterFieldIds = new List<Guid>(field.FilterFields.Select(_ => (Guid)_));
                    foreach (var filterFieldId in filterFieldIds)
                    {
                        if (!commonFilterFieldsWithFilterFieldId.ContainsKey(filterFieldId))
                        {
                            commonFilterFieldsWithFilterFieldId.Add(filterFieldId, field);
                        }
                    }
                }
            }

            foreach (var part in parts)
            {
                var instanceErrors = new List<string>();
                var fieldInvalidDataTypeErrors = new List<string>();

                // The part's filter fields are built with the dashboard's common filter fields
                // passed in.
                var reportFilters = GetPartFilterFields(part, dashboard.CommonFilterFields);
                foreach (var reportFilter in reportFilters)
                {
                    // Validate FilterField on Report
                    reportFilter.Value = reportFilter.Value ?? string.Empty;

                    CommonFilterField dashboardFilterField = null;

                    if (commonFilterFieldsWithFilterFieldId.ContainsKey(reportFilter.FilterFieldId))
                    {
                        dashboardFilterField = commonFilterFieldsWithFilterFieldId[reportFilter.FilterFieldId];

                        // The shared common field's value is also normalized in place, so a null
                        // value there counts as empty.
                        dashboardFilterField.Value = dashboardFilterField.Value ?? string.Empty;
                    }

                    // A data-type failure is recorded against the part as "Position
                    // (DisplayName)". The mapped common field's value is then checked against the
                    // same operator and data type.
                    if (FilterFieldOperator.ValidateFilterDataType(reportFilter.OperatorId, reportFilter.DataType, reportFilter.Value) == false)
                    {
                        fieldInvalidDataTypeErrors.Add(string.Format("{0} ({1})", reportFilter.Position, reportFilter.DisplayName));
                    }
                    if (dashboardFilterField != null)
                    {
                        if (FilterFieldOperator.ValidateFilterDataType(reportFilter.OperatorId, reportFilter.DataType, dashboardFilterField.Value) == false)
                        {
                            invalidFilterFields.Add(string.Format("{0} ({1})", dashboardFilterField.Position, dashboardFilterField.DisplayName));
                        }
                    }

                    if (reportFilter.Required)
                    {
                        var filterOperator = filterOperatorRules.FirstOrDefault(_ => _.OperatorId == reportFilter.OperatorId);
                        // A filter whose operator has no rule is treated as one that does not
                        // allow empty values.
                        if (filterOperator == null || filterOperator.AllowNull == false)
                        {
                            if (string.IsNullOrEmpty(reportFilter.Value))
                            {
                                instanceErrors.Add(string.Format("{0} ({1})", reportFilter.Position, reportFilter.DisplayName));
                            }

                            if (dashboardFilterField != null)
                            {
                                if (string.IsNullOrEmpty(dashboardFilterField.Value))
                                {
                                    // Empty common field values go into a list shared by all
                                    // parts, not into the per-part list.
                                    lbCommonFilterFields.Add(string.Format("{0} ({1})", dashboardFilterField.Position, dashboardFilterField.DisplayName));
                                }
                            }
                        }

                        // Pair validation runs only for required filters whose operator rule
                        // exists.
                        if (filterOperator != null)
                        {
                            if (filterOperator.IsPairedValues)
                            {
                                // Empty pieces are discarded, so "a" + Pair + "b" passes, while
                                // "a" + Pair (one piece) or three pieces fail.
                                if (reportFilter.Value.Split(new string[] { DelimiterValue.Pair }, StringSplitOptions.RemoveEmptyEntries).Count() != 2)
                                {
                                    instanceErrors.Add(string.Format("{0} ({1})", reportFilter.Position, reportFilter.DisplayName));
                                }
                                if (dashboardFilterField != null)
                                {
                                    if (dashboardFilterField.Value.Split(new string[] { DelimiterValue.Pair }, StringSplitOptions.RemoveEmptyEntries).Count() != 2)
                                    {
                                        lbCommonFilterFields.Add(string.Format("{0} ({1})", dashboardFilterField.Position, dashboardFilterField.DisplayName));
                                    }
                                }
                            }
                        }
                    }
                }

                // Per-part errors are keyed by the part's title. A part with no problems adds no
                // entry.
                if (instanceErrors.Count > 0)
                {
                    excludeValueErros.Add(new KeyValueEntry<string, List<string>>(part.Title, instanceErrors));
                }
                if (fieldInvalidDataTypeErrors.Count > 0)
                {
                    invalidValueErrors.Add(new KeyValueEntry<string, List<string>>(part.Title, fieldInvalidDataTypeErrors));
                }
            }

            // Common field entries are de-duplicated, because the same field can be reported by
            // several parts. They are placed first, under the common title.
            if (lbCommonFilterFields.Count > 0)
            {
                excludeValueErros.Insert(0, new KeyValueEntry<string, IEnumerable<string>>(excludeValueCommonTitle, lbCommonFilterFields.Distinct()));
            }

            if (invalidFilterFields.Count > 0)
            {
                invalidValueErrors.Insert(0, new KeyValueEntry<string, IEnumerable<string>>(excludeValueCommonTitle, invalidFilterFields.Distinct()));
            }

            // Missing-value and data-type errors go into one ModelErrors object, so a single
            // exception carries both kinds.
            var excludeValueModelErrors = new ModelErrors();
            if (excludeValueErros.Count > 0)
            {
                excludeValueModelErrors.AddError(notAllowNullMessage, Messages.DashboardMissingFilterValue, excludeValueErros);
            }
            if (invalidValueErrors.Count > 0)
            {
                excludeValueModelErrors.AddError(invalidDataTypeMessage, Messages.DashboardFilterInvalidDataTypeValue, invalidValueErrors);
            }

            // Nothing is thrown when every filter passed, and the method then returns normally.
            if (excludeValueModelErrors.HasError())
            {
                throw new TelteraModelException(excludeValueModelErrors);
            }
        }
    }
}
