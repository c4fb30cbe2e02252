/*
 * Adds group-percent values for side-total columns to the records produced by a query node's child
 * operand. Map first builds a dictionary of denominators by summing side-total values over the
 * grid's row and column groupings, split by separator field values. It then walks the group fields
 * level by level and writes each record's side total as a percentage of the matching denominator
 * under a percent alias. Records are changed in place, and the same list is then stored under this
 * node's id in the shared dataStorage. Denominators are only produced for grid report parts in the
 * column grid style; otherwise no percent is written.
 */
using MelsaLor.Core.Fusion;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MelsaLor.Core.Fusion
{
    public partial class GroupPercentForSideTotalMapReduceJob : CalculateTotalMapReduceJob
    {
		public GroupPercentForSideTotalMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode) : base(contextData, rootNode, queryTreeNode) { }

        protected override string Name
        {
            get { return "MP0070"; }
        }

        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            // The direct cast throws InvalidCastException if the node is any other operator type.
            GroupPercentSideTotalOperator sideTotalNode = (GroupPercentSideTotalOperator)queryTreeNode;

            // if don't have side total fields, then return
            if (!sideTotalNode.SideTotalFields.Any())
            {
                return;
            }

            // Denominators come from the whole record set, so they are all computed before any
            // record is changed.
            Dictionary<string, decimal> groupValues = GetGroupValuesBaseOnRecordSet(dataStorage, sideTotalNode);

            MapSideTotalsToRecords(dataStorage, sideTotalNode, groupValues);
        }

        private void MapSideTotalsToRecords(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage, GroupPercentSideTotalOperator sideTotalNode,
            Dictionary<string, decimal> groupValues)
        {
            // Percents are written into these record dictionaries in place, so after the store
            // below the child operand and this node share one list.
            List<IDictionary<string, object>> sideTotalMappingRecords = dataStorage[sideTotalNode.ChildOperand.Id];
            List<ReportField> sideTotalGroupFields = sideTotalNode.SideTotalFields;
            if (sideTotalGroupFields.Any())
            {
                CalculateSideTotalForGroups(sideTotalMappingRecords, sideTotalGroupFields, sideTotalNode.GroupFields, sideTotalNode.SeparatorFields, groupValues);
            }

            // store result data
            dataStorage[sideTotalNode.Id] = sideTotalMappingRecords;
        }

        private void CalculateSideTotalForGroups(List<IDictionary<string, object>> sideTotalMappingRecords,
            List<ReportField> sideTotalGroupFields, List<ReportField> groupFields, List<ReportField> separatorFields,
            Dictionary<string, decimal> groupValues)
        {
            // With no group fields there are no levels to walk, so no percent is written even if
            // denominators exist.
            if (groupFields.Any())
            {
                CalculateSideTotalForEachGroupLevel(sideTotalMappingRecords, sideTotalGroupFields, groupFields, groupFields, separatorFields, groupValues);
            }
        }

        public void CalculateSideTotalForEachGroupLevel(List<IDictionary<string, object>> records, List<ReportField> subTotalFields, List<ReportField> remainingGroupings, List<ReportField> groupingFields, List<ReportField> separatorFields, Dictionary<string, decimal> groupValues)
        {
            // Recursion ends once every group level has been handled, or at once if there are no
            // records.
            if (!remainingGroupings.Any() || !records.Any())
            {
                return;
            }

            var groupField = remainingGroupings.First();
            // Except is a set operation, so besides removing the current field it also drops
            // repeats from the remaining levels. Example: groupings [A, B, C] give level A with
            // [B, C] left, then B with [C], then C with none.
            var subGroupFields = remainingGroupings.Except(new List<ReportField>() { groupField }).ToList();
            // Hands over to the overload that writes percents for this level; that overload calls
            // back here with the shorter list.
            CalculateSideTotalForEachGroupLevel(subTotalFields, records, records.First(), groupField, subGroupFields, groupingFields, separatorFields, groupValues);
        }

        /// <summary>
        /// Turns each record's side total at this group level into its percent of the side-total
        /// column's denominator, then goes on to the next level.
        /// </summary>
        public void CalculateSideTotalForEachGroupLevel(List<ReportField> sideTotalFields, List<IDictionary<string, object>> records, IDictionary<string, object> currentRecord, ReportField groupField,
            List<ReportField> nextStepGrouping, List<ReportField> groupingFields, List<ReportField> separatorFields, Dictionary<string, decimal> groupValues)
        {
            // Only fields with a normal group percentage get a percent; others are skipped at
            // every level.
            foreach (var field in sideTotalFields.Where(i => i.HasNormalGroupPercentage))
            {
                var alias = field.GenerateFieldAlias(contextData);
                // The value converted is read from a per-level alias built from the field and the
                // current group field, and the result goes to a percent alias that wraps it.
                var sideTotalAlias = FieldUtil.GenerateSideTotalAlias(field.FieldNameAlias, groupField.FieldNameAlias);
                var percentAlias = string.Format("#SIDETOTALPERCENTAGEOF_{0}#", sideTotalAlias);
                // Rounding applies only when the field's format is the
                // percentage-of-group-with-rounding format.
                var roundResult = field.Formating?.Format == Framework.Constants.Formating.PercentageOfGroupWithRoundingId;
                // Records lacking this level's side-total key are left untouched.
                foreach (var record in records.Where(i => i.ContainsKey(sideTotalAlias)))
                {
                    // Separator values are joined with "+" in field order, the same way
                    // denominators were keyed; values East and 3 give East+3, and with no
                    // separator fields the result is empty.
                    var separatorValue = string.Join("+", separatorFields.Select(i => record[i.GenerateFieldAlias(contextData, isGroupPercentSideTotal: true)]));
                    var rowKey = string.Concat(ReportDesignStringConstants.CONST_UNDERLINE_SEPARATOR_CHARACTER, alias, ReportDesignStringConstants.CONST_UNDERLINE_SEPARATOR_CHARACTER, separatorValue);
                    var columnKey = string.Concat(separatorValue, ReportDesignStringConstants.CONST_UNDERLINE_SEPARATOR_CHARACTER, alias, ReportDesignStringConstants.CONST_UNDERLINE_SEPARATOR_CHARACTER);
                    decimal denominator;
                    // The row-form key is tried first and the column-form key only if it is
                    // missing; when neither exists the record gets no percent.
                    if (groupValues.TryGetValue(rowKey, out denominator) || groupValues.TryGetValue(columnKey, out denominator))
                    {
                        CalculateRecordValueToDenominator(percentAlias, sideTotalAlias, record, denominator, roundResult);
                    }
                }
            }
            // The argument order matches the other overload, so this call goes back to it and
            // continues with the next group level.
            CalculateSideTotalForEachGroupLevel(records, sideTotalFields, nextStepGrouping, groupingFields, separatorFields, groupValues);
        }

        public Dictionary<string, decimal> GetGroupValuesBaseOnRecordSet(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage, GroupPercentSideTotalOperator sideTotalGroupPercentNode)
        {
            // Denominators follow the layout of the original report definition's part at the
            // current index.
            ReportPartContent reportPartContent = contextData.OriginalReportDefinition.ReportPart[contextData.ReportPartIndex].ReportPartContent;
            List<IDictionary<string, object>> sideTotalMappingRecords = dataStorage[sideTotalGroupPercentNode.ChildOperand.Id];
            List<ReportField> sideTotalGroupFields = sideTotalGroupPercentNode.SideTotalFields;

            Dictionary<string, decimal> result = new Dictionary<string, decimal>();
            // Without part content no denominators exist, so every later lookup misses and no
            // percent is written.
            if (reportPartContent == null)
            {
                return new Dictionary<string, decimal>();
            }

            // Only grids in the column grid style produce denominators; any other part type or
            // style returns the empty result.
            if (reportPartContent.Type.Equals(Framework.Constants.ReportPartContentType.Grid))
            {
                ReportPartGrid reportPartGrid = reportPartContent.AsTableContent();
                if (reportPartContent.AsTableContent().GridStyle.IsNotNullAndEquals(ReportDesignStringConstants.CONST_COLUMN_GRID_STYLE))
                {
                    // Get all column and row fields
                    List<ReportField> allColumnFields = reportPartGrid.Columns.GetVisibleElements().Select(i => i.Field).ToList();
                    // Only visible elements count; the row list is only checked for being
                    // non-empty, while the column list drives the per-column keys.
                    List<ReportField> allRowFields = reportPartGrid.Rows.GetVisibleElements().Select(i => i.Field).ToList();

                    // get list fields that break group by separate fields
                    var separatorFields = sideTotalGroupPercentNode.SeparatorFields;
                    if (separatorFields.Any())
                    {
                        var separatorFieldAlias = sideTotalGroupPercentNode.SeparatorFields
                            .Select(i => i.GenerateFieldAlias(contextData)).ToList();

                        // Split to split record groups
                        List<IGrouping<string, IDictionary<string, object>>> splitRecordGroups = sideTotalMappingRecords.GroupBy(i =>
                        {
                            // Records are split by their joined separator values so each split
                            // gets its own set of denominators.
                            var resultList = separatorFields.Select(j => i[j.GenerateFieldAlias(contextData, isGroupPercentSideTotal: true)]);
                            return string.Join("+", resultList);
                        }).ToList();

                        foreach (var splitRecordGroup in splitRecordGroups)
                        {
                            var splitRecords = splitRecordGroup.ToList();
                            var splitRecord = splitRecords.First();

                            // Built from the first record the same way as the grouping key, so it
                            // equals that key.
                            var splitValue = string.Join("+", separatorFields.Select(i => splitRecord[i.GenerateFieldAlias(contextData, isGroupPercentSideTotal: true)]));
                            CalculateGroupValuesForSingleGroup(sideTotalGroupFields, allRowFields, allColumnFields, splitRecords, result, splitValue);
                        }

                    }
                    else
                    {
                        // Without separators all records form one split, and its keys use an empty
                        // separator value.
                        CalculateGroupValuesForSingleGroup(sideTotalGroupFields, allRowFields, allColumnFields, sideTotalMappingRecords, result, string.Empty);
                    }
                }
            }

            return result;
        }

        private void CalculateRecordValueToDenominator(string percentKey, string valueKey, IDictionary<string, object> record, decimal sideTotalValue, bool roundResult)
        {
            // The caller only passes records that contain this key.
            var value = record[valueKey];
            var percentValue = (object)ReportDesignStringConstants.CONST_NULL;
            // A null side total leaves the record without a percent key.
            if (value != null)
            {
                decimal decimalValue = Convert.ToDecimal(value);
                // Example: side total 25 over denominator 200 gives 12.5; a zero denominator
                // yields 0 instead of throwing DivideByZeroException.
                decimal groupPercentValue = sideTotalValue != 0 ?
                    (decimalValue / sideTotalValue) * 100 :
                    decimal.Zero;

                if (roundResult)
                {
                    // Math.Round on a decimal uses banker's rounding to the configured digit
                    // count, so a midpoint rounds to the even digit.
                    groupPercentValue = Math.Round(Convert.ToDecimal(groupPercentValue), ReportDesignConstants.CONST_DEFAULT_GROUP_PERCENT_ROUNDING);
                }

                value = decimalValue;
                percentValue = Convert.ToDecimal(groupPercentValue);
                record[percentKey] = value == null ? null : percentValue;
            }
        }

        private void CalculateGroupValuesForSingleGroup(List<ReportField> sideTotalGroupFields, List<ReportField> allRowFields, List<ReportField> allColumnFields, List<IDictionary<string, object>> splitRecords, Dictionary<string, decimal> result, string separatorValue)
        {
            foreach (var sideTotalGroupField in sideTotalGroupFields)
            {
                string sideTotalColumnAlias =
                        sideTotalGroupField.GenerateFieldAlias(contextData);

                // For normal group percentages the summed column is a separate name formed from
                // the alias with the CONST_PART_PERCENT_OVER_COLUMN_TOTAL pattern; otherwise the
                // side-total column itself is summed.
                string denominatorNamePart = sideTotalGroupField.HasNormalGroupPercentage
                    ? string.Format(ReportDesignStringConstants.CONST_PART_PERCENT_OVER_COLUMN_TOTAL, sideTotalGroupField.GenerateFieldAlias(contextData))
                    : sideTotalColumnAlias;

                // A row-level denominator exists only when the grid has visible row fields.
                if (allRowFields.Any())
                {
                    // Sum all column then add to result
                    var sideColumnContainNullTotal = splitRecords
                        .Where(i => i.ContainsKey(denominatorNamePart) && i[denominatorNamePart] != null)
                        .Sum(i => Convert.ToDecimal(i[denominatorNamePart]));

                    // Missing and null values are skipped, so a split with none sums to 0, which
                    // later gives 0 percent. The key combines the side-total alias and separator
                    // value, and a repeated alias overwrites the earlier total.
                    result[string.Format(ReportDesignStringConstants.CONST_GROUP_PERCENT_DENOMINATOR_KEY_TEMPLATE, ReportDesignStringConstants.CONST_UNDERLINE_SEPARATOR_CHARACTER,
                        sideTotalColumnAlias, ReportDesignStringConstants.CONST_UNDERLINE_SEPARATOR_CHARACTER, separatorValue)] = sideColumnContainNullTotal;
                }

                foreach (var columnField in allColumnFields)
                {
                    var columnFieldIndex = allColumnFields.FindIndex(i => i == columnField);
                    // Only column fields whose position reaches
                    // RowOperatorConstants.SingleGroupFieldIndex get column denominators.
                    if (columnFieldIndex >= RowOperatorConstants.SingleGroupFieldIndex)
                    {
                        string columnAlias = columnField.GenerateFieldAlias(contextData);
                        var subColumnFields = allColumnFields.GetSubGroupingFields(columnFieldIndex);
                        var subColumnFieldAlias = subColumnFields.Select(i => i.GenerateFieldAlias(contextData)).ToList();
                        // Records are grouped by the values of the sub grouping fields for this
                        // column; missing keys and nulls count as empty strings, so they share a
                        // group with empty values.
                        var splitLargestGroupingRecordGroups = splitRecords.GroupBy(i =>
                        {
                            return string.Join("+", subColumnFieldAlias.Select(j => i.ContainsKey(j) ? Convert.ToString(i[j]) ?? string.Empty : string.Empty));
                        }).ToList();

                        foreach (var splitLargestGroupingRecordGroup in splitLargestGroupingRecordGroups)
                        {
                            var splitLargestGroupingRecords = splitLargestGroupingRecordGroup.ToList();
                            var sideColumnTotal = splitLargestGroupingRecords.Where(i => i.ContainsKey(denominatorNamePart) && i[denominatorNamePart] != null).Sum(i => Convert.ToDecimal(i[denominatorNamePart]));
                            // Each group's key takes the column value from its first record, with
                            // null as empty; a later group giving the same key overwrites the
                            // earlier total.
                            string denominatorKey = string.Format(ReportDesignStringConstants.CONST_GROUP_PERCENT_DENOMINATOR_KEY_TEMPLATE, separatorValue, ReportDesignStringConstants.CONST_UNDERLINE_SEPARATOR_CHARACTER,
                            sideTotalColumnAlias, ReportDesignStringConstants.CONST_UNDERLINE_SEPARATOR_CHARACTER,
                            Convert.ToString(splitLargestGroupingRecords.First()[columnAlias] ?? string.Empty), ReportDesignStringConstants.CONST_UNDERLINE_SEPARATOR_CHARACTER);
                            result[denominatorKey] = sideColumnTotal;
                        }
                    }
                }
            }
        }
    }
}
