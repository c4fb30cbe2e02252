/*
 * Builds the set of lowercase keys for the connections, categories, data objects and fields that
 * reports and dashboards reference. One entry point walks the sub-categories of selected report
 * and dashboard categories, using only published items. The other takes the raw report and
 * dashboard id strings of a workspace. Both load each report definition through reportLogic, turn
 * it into keys with CollectReportKeys, and fold the keys into one accumulating dictionary with
 * MergeResults. Field references hold "(Rn)" and "(Cn)" index tokens, which are resolved into the
 * names of the report's connection params and their categories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyConsole;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Logic.Contracts;

namespace MelsaLor.Logic.CopyManagement
{
    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        /// <summary>
        /// Get list of using Field In Reports
        /// </summary>
        public Dictionary<String, HierarchyCompareResult> GetListOfUsingFieldInReports(
            List<Category> selectedReports,
            List<Category> selectedDashboards)
        {
            // Accumulates keys across every report visited, so a field used by several reports is
            // recorded only once.
            Dictionary<String, HierarchyCompareResult> result = new Dictionary<String, HierarchyCompareResult>();
            // Declared outside the loops and replaced by GetListOfSubReport on each dashboard
            // part, which receives the list from earlier parts.
            List<Guid> listOfSubReportId = new List<Guid>();

            if (selectedReports != null)
            {
                // Flattens one level: only the direct SubCategories of each selected category are
                // searched for reports.
                foreach (Category subCategory in from selectedReport in selectedReports
                                                 from subCategory in selectedReport.SubCategories
                                                 select subCategory)
                {
                    List<Report> data = subCategory.Reports;

                    if (data.Any())
                    {
                        // Only reports whose status is Published are analysed; other reports add
                        // no keys.
                        foreach (var item in data.Where(i => i.Status == ReportStatus.Published))
                        {
                            // Top-level reports here are loaded with ReportProperties, while
                            // sub-reports and the copy console path load LayoutProperties.
                            var report = reportLogic.GetReportDefinition(item.Id, ReportProperty.ReportProperties);
                            var data1 = CollectReportKeys(report);
                            result = MergeResults(result, data1);
                        }
                    }
                }
            }

            // With no dashboards selected, only the report keys gathered above are returned.
            if (selectedDashboards == null)
            {
                return result;
            }

            foreach (Category subCategory in from selectedDashboard in selectedDashboards
                                             from subCategory in selectedDashboard.SubCategories
                                             select subCategory)
            {
                List<Framework.Models.DBStructure.Dashboard> data = subCategory.Dashboards;

                if (data.Any())
                {
                    // As with reports, only published dashboards contribute keys.
                    foreach (var item in data.Where(i => i.Status == DashboardStatus.Published))
                    {
                        foreach (var dashboardPart in item.DashboardParts)
                        {
                            // Dashboard parts with no report id are skipped.
                            if (dashboardPart.ReportId != null)
                            {
                                var report = reportLogic.GetReportDefinition(dashboardPart.ReportId.Value, ReportProperty.ReportProperties);
                                var data1 = CollectReportKeys(report);
                                result = MergeResults(result, data1);
                                listOfSubReportId = GetListOfSubReport(report, listOfSubReportId);
                                // Each sub-report id in the current list is loaded and its keys
                                // are merged as well.
                                foreach (var _subReportId in listOfSubReportId)
                                {
                                    report = reportLogic.GetReportDefinition(_subReportId, ReportProperty.LayoutProperties);
                                    data1 = CollectReportKeys(report);
                                    result = MergeResults(result, data1);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Works like the method above, but reads the reports and dashboards straight from the
        /// workspace id strings, applies no status filter, and returns only the key names.
        /// </summary>
        public List<string> GetListOfUsingFieldInReportsForCopyConsole(InputWorkspace workspace)
        {
            Dictionary<String, HierarchyCompareResult> result = new Dictionary<String, HierarchyCompareResult>();
            List<Guid> listOfSubReportId = new List<Guid>();

            if (workspace.ReportIds != null)
            {
                foreach (string id in workspace.ReportIds)
                {
                    // Guid.Parse throws a FormatException if an id string is not a valid GUID.
                    var report = reportLogic.GetReportDefinition(Guid.Parse(id), ReportProperty.LayoutProperties);
                    var data1 = CollectReportKeys(report);
                    result = MergeResults(result, data1);
                }
            }

            if (workspace.DashboardIds != null)
            {
                foreach (string id in workspace.DashboardIds)
                {
                    // Dashboards are fetched by id through dashboardLogic instead of being read
                    // from category trees.
                    var dashboard = dashboardLogic.GetDashboard(Guid.Parse(id));

                    foreach (var dashboardPart in dashboard.DashboardParts)
                    {
                        if (dashboardPart.ReportId != null)
                        {
                            var report = reportLogic.GetReportDefinition(dashboardPart.ReportId.Value, ReportProperty.LayoutProperties);
                            var data1 = CollectReportKeys(report);
                            result = MergeResults(result, data1);
                            listOfSubReportId = GetListOfSubReport(report, listOfSubReportId);

                            foreach (var _subReportId in listOfSubReportId)
                            {
                                report = reportLogic.GetReportDefinition(_subReportId, ReportProperty.LayoutProperties);
                                data1 = CollectReportKeys(report);
                                result = MergeResults(result, data1);
                            }
                        }
                    }
                }
            }

            // The HierarchyCompareResult values are discarded, because the copy console needs only
            // the key strings.
            return ListKeys(result);
        }

        #region private methods
        /// <summary>
        /// Copies the dictionary keys into a list in the dictionary's enumeration order.
        /// </summary>
        private List<string> ListKeys(Dictionary<String, HierarchyCompareResult> result)
        {
            List<string> results = new List<string>();
            foreach (var item in result)
            {
                results.Add(item.Key);
            }
            return results;
        }

        /// <summary>
        /// Adds each key from data1 that result lacks. When a key already exists, the value already
        /// in result is kept. The same result instance is changed and returned, which is why
        /// callers can write result = MergeResults(result, ...).
        /// </summary>
        private Dictionary<string, HierarchyCompareResult> MergeResults(
            Dictionary<string, HierarchyCompareResult> result,
            Dictionary<string, HierarchyCompareResult> data1)
        {
            foreach (var item in data1)
            {
                if (!result.ContainsKey(item.Key))
                {
                    result.Add(item.Key, item.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the number between the first "(R" and the first ")". For example, "(R1).(C3)"
        /// gives startindex 0 and endIndex 3, so Substring(2, 1) returns "1", which parses to 1.
        /// The code assumes that the first ")" in the string closes the R token.
        /// </summary>
        private int ExtractParamIndex(string input)
        {
            string prefix = "(R";
            int startindex = 0;
            int endIndex = 0;
            int result = 0;

            startindex = input.IndexOf(prefix);
            endIndex = input.IndexOf(")");

            result = int.Parse(input.Substring(startindex + prefix.Length, endIndex - (startindex + prefix.Length)));

            return result;
        }

        /// <summary>
        /// Drops everything up to and including the first ")", then reads the number between "(C"
        /// and the next ")". For "(R1).(C3)", the remainder is ".(C3)", startindex is 1 and
        /// endIndex is 4, so Substring(3, 1) returns "3".
        /// </summary>
        private int ExtractCategoryIndex(string input)
        {
            int result = 0;
            int startindex = 0;
            int endIndex = 0;

            endIndex = input.IndexOf(")");
            input = input.Substring(endIndex + 1);
            startindex = input.IndexOf("(C");
            endIndex = input.IndexOf(")");

            result = int.Parse(input.Substring(startindex + 2, endIndex - (startindex + 2)));

            return result;
        }

        /// <summary>
        /// Replaces both whole tokens, parentheses included, with names and lowercases the result.
        /// For example, "(R1).(C3).(Fx)", where param 1 is named "Sales" and its category 3 is
        /// named "Orders", becomes "sales.orders.(fx)".
        /// </summary>
        private string ResolveFieldName(string input, List<ReportConnectionParam> reportParams)
        {
            string data = "";

            string referenceReportPartPrefix = "(R{0})";
            string referenceParamPrefix = "(C{0})";
            int reportPartIndex = 0;
            int reportParamIndex = 0;

            reportPartIndex = ExtractParamIndex(input);
            reportParamIndex = ExtractCategoryIndex(input);

            // The R index selects the connection param, and the C index selects a category within
            // that same param. An index outside either list throws.
            data = input.Replace(string.Format(referenceReportPartPrefix, reportPartIndex), reportParams[reportPartIndex].Name);
            data = data.Replace(string.Format(referenceParamPrefix, reportParamIndex), reportParams[reportPartIndex].Categories[reportParamIndex].Name);

            data = data.ToLower();

            return data;
        }

        /// <summary>
        /// Report analyzer
        /// </summary>
        private Dictionary<string, HierarchyCompareResult> CollectReportKeys(ReportDefinition report)
        {
            // Each key maps to a new, empty HierarchyCompareResult, so only the keys carry
            // meaning.
            Dictionary<string, HierarchyCompareResult> result = new Dictionary<string, HierarchyCompareResult>();

            const string referenceReportPartPrefix = "(R{0})";
            const string referenceParamPrefix = "(C{0})";

            var reportParams = report.ReportParams;
            var reportParts = report.ReportPart;

            foreach (var reportPartDefinition in reportParts)
            {
                var reportPart = reportPartDefinition.ReportPartContent;
                var elements = reportPart.GetAllElements(true);
                foreach (var element in elements)
                {
                    // Calculated fields are skipped entirely, so they add no keys.
                    if (!element.Field.IsCalculated)
                    {
                        int reportPartIndex = ExtractParamIndex(element.Field.FieldUniqueName);
                        int reportParamIndex = ExtractCategoryIndex(element.Field.FieldUniqueName);

                        // The first key names the connection and the category, each keeping its
                        // letter prefix. For example, "Sales" and "Orders" give
                        // "(rsales).(corders)".
                        var key = string.Concat("(", "R" + reportParams[reportPartIndex].Name
                            , ")", ".", "(", "C" + reportParams[reportPartIndex].Categories[reportParamIndex].Name
                            , ")");
                        key = key.ToLower();

                        result = AddKeyIfMissing(result, key);

                        // The second key is the query source name with its R and C tokens swapped
                        // for the same names.
                        key = element.Field.QuerySourceUniqueName.Replace(string.Format(referenceReportPartPrefix, reportPartIndex),
                            reportParams[reportPartIndex].Name);
                        key = key.Replace(string.Format(referenceParamPrefix, reportParamIndex), reportParams[reportPartIndex].Categories[reportParamIndex].Name);
                        key = key.ToLower();

                        result = AddKeyIfMissing(result, key);

                        // The third key is the full field name, resolved the same way.
                        key = ResolveFieldName(element.Field.FieldUniqueName, reportParams);
                        result = AddKeyIfMissing(result, key);
                    }
                }
            }

            var reportRelationships = report.ReportRelationship;
            // Each relationship adds only its foreign field name, resolved through the report
            // params.
            foreach (Relationship reportRelationship in reportRelationships)
            {
                var key = ResolveFieldName(reportRelationship.ForgeinFieldUniqueName, reportParams);
                result = AddKeyIfMissing(result, key);
            }

            var reportFilterFields = report.ReportFilter.FilterFields;
            foreach (ReportFilterField reportFilterField in reportFilterFields)
            {
                // Filter fields are used only when the connection, category and data object names
                // are all non-null. QuerySourceFieldName is not checked, and a null value there
                // concatenates as an empty string.
                if (reportFilterField.ConnectionName != null && reportFilterField.QuerySourceCategoryName != null)
                {
                    if (reportFilterField.SourceDataObjectName != null)
                    {
                        // These names are already plain names, not tokens, so they are wrapped
                        // directly. For example, connection "Sales", category "Orders", object "V"
                        // and field "Id" give "(rsales).(corders).(dv).(fid)".
                        var key = string.Concat("(", "R" + reportFilterField.ConnectionName
                            , ")", ".", "(", "C" + reportFilterField.QuerySourceCategoryName
                            , ")", ".", "(", "D" + reportFilterField.SourceDataObjectName
                            , ")", ".", "(", "F" + reportFilterField.QuerySourceFieldName
                            , ")");
                        key = key.ToLower();
                        result = AddKeyIfMissing(result, key);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Adds the key with an empty result only when it is absent, then returns the same
        /// dictionary instance.
        /// </summary>
        private Dictionary<string, HierarchyCompareResult> AddKeyIfMissing(
            Dictionary<string, HierarchyCompareResult> result, string str)
        {
            if (!result.ContainsKey(str))
            {
                result.Add(str, new HierarchyCompareResult());
            }

            return result;
        }
        #endregion
    }
}
