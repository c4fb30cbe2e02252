/*
 * Adds group percentages to an aggregated record set kept in the shared dataStorage dictionary,
 * which is keyed by operator id. Map first runs the inherited group percent calculation. It then
 * takes the child operand's records and, for subtotal or grand-total operators found anywhere in
 * the tree, replaces each total column with that total as a percentage of a larger total; the raw
 * value is kept in a "subtotal_" column. Subtotals are worked group by group. The set may first be
 * narrowed to grouping values on the current page and split by separator fields, then walked
 * recursively through the grouping fields. The updated list is stored under this operator's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility;

namespace MelsaLor.Core.Fusion
{
    /// <summary>
    /// This map reduce job for group percent feature only executed after aggregate job.
    /// </summary>
    public class GroupPercentForTotalFieldMapReduceJob : CalculateTotalMapReduceJob
    {
        // Alias of a total's subtotal column, as FieldUtil.GenerateSubTotalAlias forms it.
        private const string SubTotalFormat = "subtotal_{0}";
        // As FieldUtil.GenerateGrandTotalAlias names a grand total column.
        private const string GrandTotalFormat = "grandtotal_{0}";

        /// <summary>
        /// Splits record lists into groups of rows sharing field values, advancing a ref row
        /// cursor; an empty list means no groups remain.
        /// </summary>
        private readonly IDataGroupExtraction _dataGroupExtraction;

        #region Override

        protected override string Name
        {
            get
            {
                return "Group Percent For Total Field";
            }
        }

        #endregion

        public GroupPercentForTotalFieldMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode,
            QueryTreeNode queryTreeNode, IDataGroupExtraction dataGroupExtraction)
            : base(contextData, rootNode, queryTreeNode)
        {
            _dataGroupExtraction = dataGroupExtraction;
        }

        #region Private

        /// <summary>
        /// Get recordset
        /// Calculate group percentage with sub-total and column group by with total.
        /// </summary>
        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            ExecuteForGroupPercent(dataStorage);

            // The job expects its node to be a GroupPercentTotalFieldOperator; the child's output
            // must already be in dataStorage or the indexer throws.
            var groupPercentTotalFieldOperator = queryTreeNode as GroupPercentTotalFieldOperator;
            var subTotalOperator = QueryTreeUtil.FindNodeType<SubTotalOperator>(rootNode);
            var grandTotalOperator = QueryTreeUtil.FindNodeType<GrandTotalOperator>(rootNode);

            var recordSet = dataStorage[groupPercentTotalFieldOperator.ChildOperand.Id];
            // An empty list is stored first so that an empty input still leaves an entry under
            // this operator's id.
            dataStorage[groupPercentTotalFieldOperator.Id] = new List<IDictionary<string, object>>();
            if (!recordSet.Any())
            {
                return;
            }

            // Subtotals run before grand totals because subtotal percentages read grandtotal_
            // columns as their divisor, and the grand-total step rewrites grand-total columns in
            // place.
            if (subTotalOperator != null)
            {
                if (subTotalOperator.SubTotalLevels.FieldOptions.Any())
                {
                    CalculateForSubTotal(subTotalOperator, recordSet);
                }
            }

            if (grandTotalOperator != null)
            {
                if (grandTotalOperator.GrandTotalFields.Any())
                {
                    CalculateForGrandTotal(recordSet, grandTotalOperator);
                }
            }

            dataStorage[groupPercentTotalFieldOperator.Id] = recordSet;
        }

        private void CalculateForSubTotal(SubTotalOperator subTotalOperator, List<IDictionary<string, object>> recordSet)
        {
            if (!recordSet.Any())
            {
                return;
            }
            var subTotalOption = subTotalOperator.SubTotalLevels;
            var groupingFields = contextData.GroupingFields;
            // Defaults to the whole set; paging may narrow it below only when no level is keyed by
            // an empty FieldId, which marks the whole-set level.
            var currentRecordSet = recordSet;
            // rebuild the recordset base on page size and sub total levels
            if (!subTotalOption.FieldOptions.Any(i => i.Key.FieldId == Guid.Empty))
            {
                // check paging does exist
                if (contextData.GroupingFields.Any())
                {
                    var pagingOperator = QueryTreeUtil.FindNodeType<PagingOperator>(rootNode);
                    if (pagingOperator != null)
                    {
                        var pagingMapReduceJob = new PagingMapReduceJob(contextData, rootNode, pagingOperator);

                        var totalRecordSet = 0;
                        // The page's rows only identify which groups are visible; the total count
                        // returned through the ref argument is not used here.
                        var recordForCalculateColumnGrouping = pagingMapReduceJob.PageResult(recordSet, pagingOperator, ref totalRecordSet);

                        var groupingField = contextData.GroupingFields.First();
                        var groupingFieldName = groupingField.GenerateFieldAlias(contextData);
                        var listValueForGroupingFields = recordForCalculateColumnGrouping.Select(x => x.GetField(groupingFieldName)).Distinct().ToList();

                        // Keeps every record whose first grouping value appears on the page, so a
                        // group split across a page boundary is still totalled over all its rows.
                        // For example, a page ending partway through region A keeps all A rows.
                        currentRecordSet =
                            recordSet.Where(
                                x =>
                                    listValueForGroupingFields.Contains(x.GetField(groupingFieldName)))
                                .ToList();
                    }
                }
            }

            // With separators, each group of records sharing the separator values gets its own
            // subtotal percentages, and the return below skips the pass over the whole set.
            if (subTotalOption.Seperators != null)
            {
                if (subTotalOption.Seperators.Any())
                {
                    var seperatorFieldNames = subTotalOption.Seperators
                        .Select(i => i.GenerateFieldAlias(contextData)).ToList();
                    var currentTotalRow = 0;
                    var currentNewRecordSet = _dataGroupExtraction.GetNextDataGroupBaseOnFieldNames(currentRecordSet, seperatorFieldNames, ref currentTotalRow);

                    while (currentNewRecordSet.Any())
                    {
                        CalculateForSubTotalByCurrentGrouping(subTotalOption, currentNewRecordSet, groupingFields);
                        currentNewRecordSet = _dataGroupExtraction.GetNextDataGroupBaseOnFieldNames(currentRecordSet, seperatorFieldNames, ref currentTotalRow);
                    }

                    return;
                }
            }

            CalculateForSubTotalByCurrentGrouping(subTotalOption, currentRecordSet, groupingFields);
        }

        private void CalculateForSubTotalByCurrentGrouping(SubTotalOption subTotalOption, List<IDictionary<string, object>> currentRecordSet,
            List<ReportField> groupingFields)
        {
            // Levels are sorted into three buckets by their options. A level whose options mix
            // entries with and without group fields lands in both of the first two buckets.
            var subtotalWithGroupPercent = subTotalOption.FieldOptions;
            // sub-total with group by have in recordset.
            var subTotalWithGroupPercentOnly = subtotalWithGroupPercent.Where(i =>
                i.Value.Any(c => c.GroupFields != null && c.GroupFields.Any())).ToList();

            var subTotalWithoutGroup = subtotalWithGroupPercent.Where(
                i =>
                    i.Key.FieldId != Guid.Empty && i.Value.Any(c => c.GroupFields == null || !c.GroupFields.Any()))
                .ToDictionary(i => i.Key, i => i.Value);

            // The level with an empty FieldId covers the whole record set rather than a grouping
            // field.
            var subTotalWithoutGroupForAllRecords = subtotalWithGroupPercent.Where(
                i =>
                    i.Key.FieldId == Guid.Empty && i.Value.Any(c => c.GroupFields == null || !c.GroupFields.Any()))
                .ToList();


            #region Step 1: Calculate for sub-total percent and group by.

            if (subTotalWithGroupPercentOnly.Any())
            {
                // Group field aliases come from the first option of the first level only, and that
                // one ordering is used for every level in this bucket.
                var groupFields = subTotalWithGroupPercentOnly.First().Value[0].GroupFields.Select(i => i.GenerateFieldAlias(contextData)).ToList();

                // Sorting by the group fields places rows with equal group values next to each
                // other before the set is split into groups.
                var sortedRecordSet = currentRecordSet
                    .OrderBy(x => x.GetField(groupFields.First()));
                foreach (var groupField in groupFields.Skip(1))
                {
                    sortedRecordSet = sortedRecordSet.ThenBy(x => x.GetField(groupField));
                }
                // The sorted list is new, but it holds the same dictionaries, so values written
                // later reach the original records.
                var newRecordSet = sortedRecordSet.ToList();
                foreach (var pair in subTotalWithGroupPercentOnly)
                {
                    // Each level is passed alone so that its grouping walk is separate from the
                    // other levels.
                    var subTotalLevelFields = new Dictionary<ReportField, List<SubTotalFieldOption>>() { { pair.Key, pair.Value } };
                    CalculateForSubTotalUsingRawReportField(newRecordSet, subTotalLevelFields, groupingFields);
                }
            }

            #endregion

            #region Step 2: Calculate for sub-total percent

            if (subTotalWithoutGroup.Any())
            {
                CalculateForSubTotalUsingRawReportField(currentRecordSet, subTotalWithoutGroup, groupingFields);
            }

            #endregion

            #region Step 3: Calculate for sub-total percent over the whole recordset

            foreach (var pair in subTotalWithoutGroupForAllRecords)
            {
                var subTotalFields = pair.Value;
                if (subTotalFields.Any())
                {
                    // The whole set is one group. Its first record supplies the totals, and
                    // passing no subtotal field gives an empty level name in the alias and stops
                    // the recursion.
                    CalculateForSubTotalUsingRawReportField(subTotalFields, currentRecordSet, currentRecordSet.First(), null, null, null);
                }
            }

            #endregion
        }

        
        /// <summary>
        /// Walks the grouping fields in order. If a level is keyed by the first field, the records
        /// are split into groups of equal values and each group is handled by the overload below,
        /// which recurses on the remaining fields within that group. Otherwise the first field is
        /// dropped and the walk retries. For example, with grouping [Region, City] and a level only
        /// on City, Region is skipped and each city group gets percentages.
        /// </summary>
        private void CalculateForSubTotalUsingRawReportField(List<IDictionary<string, object>> records, Dictionary<ReportField, List<SubTotalFieldOption>> subTotalLevelFields, List<ReportField> groupingFields)
        {
            if (!groupingFields.Any())
            {
                return;
            }
            var currentSubTotalField = groupingFields.First();
            // Except also removes duplicates, so a field listed twice is visited once.
            var otherSubTotalFields = groupingFields.Except(new List<ReportField>() { currentSubTotalField }).ToList();
            if (subTotalLevelFields.Keys.Any(x => x.FieldId == currentSubTotalField.FieldId))
            {
                var groupingFieldName = currentSubTotalField.GenerateFieldAlias(contextData);
                var currentRow = 0;
                var currentNewRecordSet = _dataGroupExtraction.GetNextDataGroupBaseOnFieldName(records, groupingFieldName, ref currentRow);
                // Takes the options of the level matching the current field, as returned by the
                // inherited GetSubTotalLevelFields.
                var nextSubTotalFields = GetSubTotalLevelFields(subTotalLevelFields, currentSubTotalField);
                while (currentNewRecordSet.Any())
                {
                    CalculateForSubTotalUsingRawReportField(nextSubTotalFields, currentNewRecordSet, currentNewRecordSet.First(), currentSubTotalField, otherSubTotalFields, subTotalLevelFields);
                    currentNewRecordSet = _dataGroupExtraction.GetNextDataGroupBaseOnFieldName(records, groupingFieldName, ref currentRow);
                }

                return;
            }

            if (!otherSubTotalFields.Any())
            {
                return;
            }

            CalculateForSubTotalUsingRawReportField(records.ToList(), subTotalLevelFields, otherSubTotalFields);
        }

        /// <summary>
        /// Computes one percentage per option for a single group and writes it to every record of
        /// that group, then descends to the next grouping field.
        /// </summary>
        private void CalculateForSubTotalUsingRawReportField(List<SubTotalFieldOption> subTotalFields,
            List<IDictionary<string, object>> records, IDictionary<string, object> firstRecord, ReportField subTotalField, List<ReportField> otherSubTotalFields, Dictionary<ReportField, List<SubTotalFieldOption>> subTotalLevelFields)
        {
            foreach (var subTotalFieldOption in subTotalFields)
            {
                if (subTotalFieldOption.Field.HasSubTotalGroupPercentage)
                {
                    // The alias joins the field with the level's field name; the whole-set call
                    // passes no level field, so an empty name is used.
                    var totalAlias = FieldUtil.GenerateSubTotalAlias(subTotalFieldOption.Field.FieldNameAlias, subTotalField?.FieldNameAlias ?? string.Empty);

                    if (subTotalFieldOption.SelfSubTotal)
                    {
                        totalAlias = FieldUtil.GenerateFieldAlias(subTotalFieldOption.Field, contextData);
                    }

                    var grandTotalAlias = string.Format(GrandTotalFormat, FieldUtil.GenerateFieldAlias(subTotalFieldOption.Field, contextData));
                    var subTotalAlias = string.Format(SubTotalFormat, totalAlias);
                    var grandTotal = 0.0M;
                    // Pivot-row options sum the divisor over this group's records. Other options
                    // read the grandtotal_ column from the first record, and a null value leaves
                    // the divisor at 0.
                    if (subTotalFieldOption.ForPivotRow)
                    {
                        grandTotal = CalculateTotalForGroupPercentageInPivotRow(records, subTotalFieldOption.Field);
                    }
                    else
                    {
                        var updatedGrandTotalAlias = firstRecord[grandTotalAlias];
                        if (updatedGrandTotalAlias != null)
                        {
                            grandTotal = Convert.ToDecimal(updatedGrandTotalAlias);
                        }
                    }

                    // The subtotal is read from the group's first record before the loop below
                    // overwrites that column with the percentage; Convert.ToDecimal turns null
                    // into 0.
                    var subTotal = Convert.ToDecimal(firstRecord[totalAlias]);
                    // For example, a subtotal of 25 over a total of 200 gives 12.5. A divisor of
                    // zero or less gives 0, so negative totals never produce a percentage.
                    dynamic groupPercent = grandTotal > 0
                        ? (Convert.ToDecimal(subTotal)/grandTotal)*100
                        : 0;
                    // With "Rounded", Math.Round uses the default to-even rounding, so 12.5
                    // becomes 12 and 13.5 becomes 14.
                    groupPercent = subTotalFieldOption.Field.SubtotalFormat.IsNotNullAndEquals("Rounded")
                        ? Math.Round(Convert.ToDecimal(groupPercent), 0)
                        : groupPercent;
                    foreach (var record in records)
                    {
                        // The total column now holds the percentage, and the raw subtotal moves to
                        // the subtotal_ column.
                        record[totalAlias] = groupPercent;
                        record[subTotalAlias] = subTotal;
                    }
                }
            }

            // The whole-set call passes a null field, which ends the recursion there.
            if (subTotalField != null)
            {
                CalculateForSubTotalUsingRawReportField(records, subTotalLevelFields, otherSubTotalFields);
            }
        }

        private void CalculateForGrandTotal(List<IDictionary<string, object>> recordSet,
            UnaryOperator groupPercentTotalField)
        {
            // The parameter is cast to GrandTotalOperator, so only that operator type is accepted
            // here.
            var grandTotalOperator = groupPercentTotalField as GrandTotalOperator;
            foreach (var field in grandTotalOperator.GrandTotalFields)
            {
                if (field.HasGrandTotalGroupPercentage)
                {
                    var grandTotalAlias = FieldUtil.GenerateGrandTotalAlias(field.FieldNameAlias);
                    var newField = string.Format(SubTotalFormat, grandTotalAlias);
                    // The divisor is the sum of this field over the record set, as limited by the
                    // inherited pivot-row filter.
                    var grandTotal = CalculateTotalForGroupPercentageInPivotRow(recordSet, field);
                    var firstRecord = recordSet.First();

                    // Every record receives this first record's grand-total value, both as the
                    // source of the percentage and as the raw value kept in the subtotal_ column.
                    // For example, 50 over a divisor of 400 writes 12.5.
                    var grandTotalValue = firstRecord[grandTotalAlias];

                    var groupPercent = grandTotal > 0
                        ? ((Convert.ToDecimal(grandTotalValue))/grandTotal)*100
                        : 0;

                    if (field.GrandTotalFormat.IsNotNullAndEquals("Rounded"))
                    {
                        groupPercent = Math.Round(Convert.ToDecimal(groupPercent), 0);
                    }

                    foreach (var rec in recordSet)
                    {
                        rec[grandTotalAlias] = groupPercent;
                        rec[newField] = grandTotalValue;
                    }
                }
            }
        }

        /// <summary>
        /// With no percentage options this returns without changing dataStorage; otherwise it
        /// stores the inherited calculation's result under this operator's id.
        /// </summary>
        private void ExecuteForGroupPercent(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var groupPercentTotalFieldOperator = queryTreeNode as GroupPercentTotalFieldOperator;

            if (!groupPercentTotalFieldOperator.PercentageOptions.Any())
            {
                return;
            }
            var recordSet = dataStorage[groupPercentTotalFieldOperator.ChildOperand.Id];

            dataStorage[groupPercentTotalFieldOperator.Id] = CalculateGroupPercentage(recordSet,
                groupPercentTotalFieldOperator.PercentageOptions);
        }

        private decimal CalculateTotalForGroupPercentageInPivotRow(List<IDictionary<string, object>> recordSet, ReportField field)
        {
            // A field with a normal group percentage is summed from its subtotal_ column, and any
            // other field from its own column.
            var grandTotalAlias = !field.HasNormalGroupPercentage
                ? FieldUtil.GenerateFieldAlias(field, contextData)
                : string.Format(SubTotalFormat, FieldUtil.GenerateFieldAlias(field, contextData));
            decimal grandTotal = default(decimal);
            var records = recordSet;
            records = LimitRecordSetForCalculateTotalInPivotRow(field, recordSet);
            // Records without the column are skipped, so they add nothing to the sum instead of
            // causing an error.
            grandTotal = records.Where(r => r.ContainsKey(grandTotalAlias)).Sum(r => r.GetField(grandTotalAlias).ConvertToDecimal());

            return grandTotal;
        }

        #endregion

    }
}
