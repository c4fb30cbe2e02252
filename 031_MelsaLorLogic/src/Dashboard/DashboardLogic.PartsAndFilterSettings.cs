/*
 * Builds the list of dashboard parts that a common filter drives, and copies filter state between
 * a dashboard's common filters and a report's filter settings. LoadDashboardParts fills missing
 * common filters and parts from the stored dashboard, binds part filters to their report's fields,
 * marks the fields picked by the chosen common filter, returns the matching parts sorted, and
 * resolves system variables through SetFilter. ApplyFilterSettings takes selection and sort from
 * one part's common filter and pushes operator, value and cascading from every other common filter
 * onto matching report fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Constants;
using MelsaLor.Logging;
using MelsaLor.Utility;

namespace MelsaLor.Logic.Dashboard
{
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
        /// <summary>
        /// Gets the filtered dashboard parts.
        /// </summary>
        /// <param name="dashboardDefinition">The dashboard definition.</param>
        /// <param name="filterString">The part id of the common filter.</param>
        private List<DashboardPart> LoadDashboardParts(DashboardDefinition dashboardDefinition, string filterString)
        {
            // Null lists become empty so the Count checks and lookups below can run; the
            // definition passed in is changed in place.
            dashboardDefinition.CommonFilterFields = dashboardDefinition.CommonFilterFields ?? new List<CommonFilterField>();
            dashboardDefinition.DashboardParts = dashboardDefinition.DashboardParts ?? new List<DashboardPart>();

            // The stored dashboard is read only when either list is empty, and only the empty list
            // is replaced; a non-empty list from the caller is kept.
            if (dashboardDefinition.CommonFilterFields.Count == 0 || dashboardDefinition.DashboardParts.Count == 0)
            {
                var originalDashboard = Repository.GetDashboard(dashboardDefinition.Id, DashboardSection.Dashboard, false);
                if (originalDashboard != null)
                {
                    if (dashboardDefinition.CommonFilterFields.Count == 0)
                    {
                        // If the stored dashboard has no common filters an empty list is used, so
                        // the lookup below does not throw.
                        dashboardDefinition.CommonFilterFields = originalDashboard.CommonFilterFields ?? new List<CommonFilterField>();
                    }

                    if (dashboardDefinition.DashboardParts.Count == 0)
                    {
                        dashboardDefinition.DashboardParts = originalDashboard.DashboardParts ?? new List<DashboardPart>();
                    }

                    // Filters are bound to report fields only on this reload path, so parts
                    // supplied complete by the caller must already carry their FilterField. A
                    // filter whose field id is not found gets an empty ReportFilterField, not
                    // null.
                    foreach (var dashboardPart in dashboardDefinition.DashboardParts.Where(_ => _.ReportId != null))
                    {
                        var filterFields = GetReportFilterFields(dashboardPart.ReportId.Value);

                        foreach (var filter in dashboardPart.Filters)
                        {
                            filter.FilterField = filterFields.FirstOrDefault(_ => _.Id == filter.FilterFieldId) ?? new ReportFilterField();
                        }
                    }
                }
            }

            // filterString is matched against PartId; with no match an empty list is returned and
            // SetFilter is not called.
            var commonFilterField = dashboardDefinition.CommonFilterFields.FirstOrDefault(_ => _.PartId == filterString);
            var result = new List<DashboardPart>();

            if (commonFilterField == null)
            {
                return result;
            }

            foreach (dynamic filterField in commonFilterField.FilterFields)
            {
                if (filterField.FilterId != null)
                {
                    // The dynamic FilterId is turned into text and parsed, so a value that is not
                    // a Guid throws FormatException.
                    var selectedId = Guid.Parse(filterField.FilterId.ToString());

                    // Deleted parts are skipped. A part is added once per matching filter field,
                    // so a part matched by two fields of the common filter appears twice in the
                    // result.
                    foreach (var DashboardPart in dashboardDefinition.DashboardParts)
                    {
                        if (DashboardPart.State != EntityState.Deleted)
                        {
                            var filter = DashboardPart.Filters.FirstOrDefault(_ => _.FilterFieldId == selectedId);
                            if (filter != null && filter.FilterField != null)
                            {
                                filter.FilterField.Selected = true;
                                result.Add(DashboardPart);
                            }
                        }
                    }
                }
            }

            SetFilter(dashboardDefinition);
            // Example: parts with (OrderIndex, RowIndex) of (2,0), (1,3), (1,0) come out as (1,0),
            // (1,3), (2,0).
            return result.OrderBy(_ => _.OrderIndex).ThenBy(_ => _.RowIndex).ToList();
        }

        /// <summary>
        /// follow filter - propagate state changes from the origin report
        /// </summary>
        private void ApplyFilterSettings(List<CommonFilterField> commonFilterFields, List<ReportFilterField> reportFilterFields,  ReportFilterSetting reportFilterSettings, string partId)
        {
            commonFilterFields = commonFilterFields ?? new List<CommonFilterField>();
            reportFilterFields = reportFilterFields ?? new List<ReportFilterField>();
            reportFilterSettings.FilterFields = reportFilterSettings.FilterFields ?? new List<ReportFilterField>();

            // Every field starts descending; only fields selected below take the sort type of the
            // part's common filter, or stay descending when no common filter exists for partId.
            reportFilterSettings.FilterFields.ForEach(_ => _.SortType = Strings.SortType_Descending);

            var commonFilterField = commonFilterFields.FirstOrDefault(_ => _.PartId == partId) ?? new CommonFilterField { SortType = Strings.SortType_Descending };
            foreach (var field in reportFilterSettings.FilterFields)
            {
                // Selection is copied from the report field with the same FilterId; with no match,
                // the default of a new ReportFilterField is used.
                field.Selected = (reportFilterFields.FirstOrDefault(_ => _.FilterId == field.FilterId) ?? new ReportFilterField()).Selected;
                field.SortType = field.Selected ? commonFilterField.SortType : field.SortType;
            }

            // Reassigning the parameter only narrows the local list; the caller's list is
            // untouched. The part's own common filter is left out, so it sets selection and sort
            // but no values.
            commonFilterFields = commonFilterFields.Where(_ => _.PartId != partId).ToList();
            foreach (var commonFilter in commonFilterFields)
            {
                commonFilter.FilterFields = commonFilter.FilterFields ?? new List<object>();
                foreach (dynamic filterField in commonFilter.FilterFields)
                {
                    if (filterField.FilterId != null)
                    {
                        var filterId = Guid.Parse(filterField.FilterId.ToString());
                        var reportFilterField = reportFilterSettings.FilterFields.FirstOrDefault(_ => _.FilterId == filterId);
                        if (reportFilterField != null)
                        {
                            // Common filters are handled in list order, so when two target the
                            // same FilterId the later one's operator, value and cascading win.
                            reportFilterField.OperatorId = commonFilter.OperatorId;
                            reportFilterField.Value = commonFilter.Value;
                            reportFilterField.Cascading = commonFilter.Cascading;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the system variables in the dashboard's common and part filter values, so the
        /// filter settings applied to the parts' reports carry actual values.
        /// </summary>
        private void SetFilter(DashboardDefinition dashboardDefinition)
        {
            OverrideFilterFieldSystemVariables(dashboardDefinition, false);
        }
    }
}
