/*
 * Checks a report's data sources and field layout before it is used, and reports problems as HTML
 * fragments inside a TelteraModelException or as entries on a ModelErrors collection. The
 * relationship check splits the checked relationships into connected groups. It fails when there
 * is more than one group, or when a data source is not covered by the single group. The grid and
 * chart checks find fields that share a query source and field name, then collect the positions
 * where those fields appear in each element area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Resource;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        #region GetReport
        public bool ValidateSelectedDataSourceHasRelationship(ReportDefinition report)
        {
            // A single data source needs no join, so it passes at once; every other count, zero
            // included, goes through the group check.
            if (report.ReportDataSource.Count == 1) return true;

            var validator = new ModelErrors();
            var validateStart = "<ol>";
            var validateEnd = "</ol>";
            var relationshipErrorTemplateStart = @"<li>";
            var relationshipErrorTemplateEnd = @"</li>";
            var reportRelationshipErrorTemplateStart = @"<ul>";
            var reportRelationshipErrorTemplateEnd = @"</ul>";

            var groupRelationships = new List<List<Relationship>>();
            var relationships = new List<Relationship>();
            // In advanced mode the relationships stored on the report are used; otherwise they are
            // rebuilt by LoadReportRelationships. Only the checked ones are projected into untyped
            // objects for grouping.
            relationships = report.AdvancedMode ? report.ReportRelationship : LoadReportRelationships(report);
            var relationshipCheckFinished = relationships.Where(r => r.IsCheckedRelationship == true)
                .Select(r => new { relationship = r, key = r.ForeignQuerySourceName, value = r.JoinQuerySourceName })
                .ToList<object>();

            // Each call to DetectGroupRelationship gathers one connected set into group. The loop
            // ends only when those calls have taken entries out of relationshipCheckFinished.
            while (relationshipCheckFinished.Count > 0)
            {
                var group = new List<Relationship>();
                DetectGroupRelationship(null, relationshipCheckFinished, group);
                groupRelationships.Add(group);
            }

            // More than one group means the selected sources form separate islands with no join
            // between them. For example, A–B and C–D give "Group 1" and "Group 2", and the method
            // throws.
            if (groupRelationships.Count > 1)
            {
                var errorMsgBuilder = new StringBuilder(string.Format("{0}{1}", MelsaLor.Resource.Messages.InvalidGroupOfRelationship, validateStart));
                var groupCount = 1;
                foreach (var group in groupRelationships)
                {
                    // A group's name list starts with the foreign side of its first relationship,
                    // then adds the join side of each relationship. An alias is used when it is
                    // set, and the query source name otherwise.
                    var groupNames = new List<string>()
                        {
                            string.Format("{0}",string.IsNullOrEmpty(group[0].ForeignAlias) ? group[0].ForeignQuerySourceName : group[0].ForeignAlias)
                        };
                    groupNames.AddRange(group.Select(g => string.IsNullOrEmpty(g.Alias) ? g.JoinQuerySourceName : g.Alias));

                    // Only placeholders {2} and {3} appear in the format string, so validateStart
                    // and validateEnd passed as {0} and {1} do not reach the output.
                    errorMsgBuilder.AppendLine(string.Format(relationshipErrorTemplateStart + "Group {2} ({3})" + reportRelationshipErrorTemplateStart, validateStart, validateEnd, groupCount, string.Join(", ", groupNames)));
                    errorMsgBuilder.AppendLine(relationshipErrorTemplateStart);
                    foreach (var item in group)
                    {
                        errorMsgBuilder.AppendLine(reportRelationshipErrorTemplateStart);
                        // Each relationship is printed as join(field) --> foreign(field). Its key
                        // joins follow in nested lists, each side shown by alias when there is
                        // one.
                        errorMsgBuilder.AppendLine(string.Format("<li>{0}({1}) --> {2}({3})</li><ul>", string.IsNullOrEmpty(item.Alias) ? item.JoinQuerySourceName : item.Alias, item.JoinFieldName, item.ForeignQuerySourceName, item.ForeignFieldName));

                        foreach (var key in item.RelationshipKeyJoins)
                        {
                            errorMsgBuilder.AppendLine(reportRelationshipErrorTemplateStart);
                            errorMsgBuilder.AppendLine(string.Format("<li>{0}({1}) --> {2}({3})</li><ul>", string.IsNullOrEmpty(key.JoinSourceAlias) ? key.JoinQuerySourceName : key.JoinSourceAlias, key.JoinFieldName, string.IsNullOrEmpty(key.ForeignSourceAlias) ? key.ForeignQuerySourceName : key.ForeignSourceAlias, key.ForeignFieldName));
                            errorMsgBuilder.AppendLine(reportRelationshipErrorTemplateEnd);
                        }

                        errorMsgBuilder.AppendLine(reportRelationshipErrorTemplateEnd);
                    }
                    errorMsgBuilder.AppendLine(relationshipErrorTemplateEnd);

                    groupCount += 1;
                }

                // The whole HTML list becomes one error with an empty property name, and the
                // exception stops the save or load.
                validator.AddError(string.Empty, errorMsgBuilder.ToString(), ErrorType.Error);
                throw new TelteraModelException(validator);
            }
            else
            {
                // With no checked relationships, the group is empty. All() on an empty list is
                // true, so every data source counts as missing. For example, three sources and no
                // relationships list all three.
                var groupWithoutRelationship = groupRelationships.Count > 0 ? groupRelationships[0] : new List<Relationship>();
                // A data source is missing when its QuerySourceId matches neither the join side
                // nor the foreign side of any relationship in the group.
                var missingQuerySources = report.ReportDataSource.Where(rs => groupWithoutRelationship.All(r => r.JoinQuerySourceId != rs.QuerySourceId && r.ForeignQuerySourceId != rs.QuerySourceId)).ToList();
                if (missingQuerySources.Any())
                {
                    var errorMsgBuilder = new StringBuilder(MelsaLor.Resource.Messages.HasNoRelationship);
                    var count = 1;
                    // Ids are unwrapped with GetValueOrDefault, so a null QuerySourceId is looked
                    // up as the default value. The names come from the repository rather than from
                    // the report.
                    var quertSourceRelationships = Repository.GetQuerySourceByIds(missingQuerySources.Select(qs => qs.QuerySourceId.GetValueOrDefault()).ToList(), true);
                    foreach (var item in quertSourceRelationships)
                    {
                        // Only placeholders {2} and {3} are used, giving lines such as "<li>1.
                        // Orders</li>", numbered from 1 in repository order.
                        errorMsgBuilder.AppendLine(string.Format("<li>{2}. {3}</li>", validateStart, validateEnd, count, item.Name));
                        count += 1;
                    }

                    validator.AddError(string.Empty, errorMsgBuilder.ToString(), ErrorType.Error);
                    throw new TelteraModelException(validator);
                }
            }

            // Reached only when the relationship check finds no problem, since every failure
            // throws instead of returning false.
            return true;
        }
        #endregion

        #region ValidateReportPart/ValidateSummaryBlock

        /// <summary>
        /// Copies the key onto report.Id unless there is no key, or a stored TemporaryData record
        /// for that key has an empty ObjectId. A missing record still lets the id be assigned.
        /// </summary>
        private void AssignReportId(Report report, ReportKey reportKey)
        {
            if (reportKey == null || !reportKey.Key.HasValue) return;

            var existing = Repository.Select<TemporaryData>(reportKey.Key.Value);
            if (existing != null)
            {
                // An empty ObjectId on the stored record leaves report.Id as it was.
                if (existing.ObjectId == Guid.Empty)
                {
                    return;
                }
            }

            report.Id = reportKey.Key.Value;
        }

        private void ValidateGridFieldAliases(ModelErrors errors, ReportPartGrid gridPart, string reportName, string reportPartName)
        {
            // Fields clash when two or more share the same field name under the same query source. A part with
            // no such pairs adds no errors.
            var allFields = gridPart.GetAllFields().GroupBy(f => $"{f.QuerySourceUniqueName}.{f.FieldName}").Where(g => g.Count() > 1);

            // Every field in a clashing group is kept, not only the repeats. For example, two
            // Orders.Total fields add both to the list.
            if (allFields.Any())
            {
                var listElements = new List<ReportField>();
                foreach (var field in allFields)
                {
                    listElements.AddRange(field.ToList());
                }

                var existingCells = new List<int>();
                var existingHeaderCells = new List<int>();
                var existingFooterCells = new List<int>();
                var existingGroupHeaderCells = new List<int>();

                // Positions are gathered separately for Rows, Columns, Values and Separators,
                // matching elements whose Field equals a clashing field. Several equal fields can
                // match the same element, so the lists are de-duplicated below.
                foreach (var existingField in listElements)
                {
                    existingCells.AddRange(gridPart.Rows.Elements.Where(r => existingField.Equals(r.Field)).Select(r => r.Position));
                    existingHeaderCells.AddRange(gridPart.Columns.Elements.Where(r => existingField.Equals(r.Field)).Select(r => r.Position));
                    existingFooterCells.AddRange(gridPart.Values.Elements.Where(r => existingField.Equals(r.Field)).Select(r => r.Position));
                    existingGroupHeaderCells.AddRange(gridPart.Separators.Elements.Where(r => existingField.Equals(r.Field)).Select(r => r.Position));
                }

                // The same message, built from the part name, is used for all four areas. Each
                // call is labelled "Report {name} => Report Part => {area}".
                var errorMessage = string.Format(Messages.ExistingReportPartFieldAlias, reportPartName);
                AddFormattedIntErrors(errors, existingCells.Distinct().ToList(), string.Format("Report {0} => Report Part => {1}", reportName, "Rows"), errorMessage);
                AddFormattedIntErrors(errors, existingHeaderCells.Distinct().ToList(), string.Format("Report {0} => Report Part => {1}", reportName, "Columns"), errorMessage);
                AddFormattedIntErrors(errors, existingFooterCells.Distinct().ToList(), string.Format("Report {0} => Report Part => {1}", reportName, "Values"), errorMessage);
                AddFormattedIntErrors(errors, existingGroupHeaderCells.Distinct().ToList(), string.Format("Report {0} => Report Part => {1}", reportName, "Separators"), errorMessage);
            }
        }

        /// <summary>
        /// Uses the same clash rule as the grid check, keyed on query source unique name plus field
        /// name, but applied to the chart's element areas.
        /// </summary>
        private void ValidateChartFieldAliases(ModelErrors errors, ReportPartChart chartPart, string reportName, string reportPartName)
        {
            var allFields = chartPart.GetAllFields().GroupBy(f => $"{f.QuerySourceUniqueName}.{f.FieldName}").Where(g => g.Count() > 1);

            if (allFields.Any())
            {
                var listElements = new List<ReportField>();
                foreach (var field in allFields)
                {
                    listElements.AddRange(field.ToList());
                }

                var existingRowCells = new List<int>();
                var existingValueCells = new List<int>();
                var existingValueLabelCells = new List<int>();
                var existingCategoryCells = new List<int>();

                // Positions are gathered for Labels, Values, ValuesLabels and Separators. A field
                // used in more than one area adds a position to each list.
                foreach (var existingField in listElements)
                {
                    existingRowCells.AddRange(chartPart.Labels.Elements.Where(r => existingField.Equals(r.Field)).Select(r => r.Position));
                    existingValueCells.AddRange(chartPart.Values.Elements.Where(r => existingField.Equals(r.Field)).Select(r => r.Position));
                    existingValueLabelCells.AddRange(chartPart.ValuesLabels.Elements.Where(r => existingField.Equals(r.Field)).Select(r => r.Position));
                    existingCategoryCells.AddRange(chartPart.Separators.Elements.Where(r => existingField.Equals(r.Field)).Select(r => r.Position));
                }

                // The areas are reported in the order Labels, Values, Value Labels, Separators,
                // each with duplicate positions removed.
                var errorMessage = string.Format(Messages.ExistingReportPartFieldAlias, reportPartName);
                AddFormattedIntErrors(errors, existingRowCells.Distinct().ToList(), string.Format("Report {0} => Report Part => {1}", reportName, "Labels"), errorMessage);
                AddFormattedIntErrors(errors, existingValueCells.Distinct().ToList(), string.Format("Report {0} => Report Part => {1}", reportName, "Values"), errorMessage);
                AddFormattedIntErrors(errors, existingValueLabelCells.Distinct().ToList(), string.Format("Report {0} => Report Part => {1}", reportName, "Value Labels"), errorMessage);
                AddFormattedIntErrors(errors, existingCategoryCells.Distinct().ToList(), string.Format("Report {0} => Report Part => {1}", reportName, "Separators"), errorMessage);
            }
        }
        #endregion
    }
}
