/*
 * Post-processes rows already returned by the database for a sub-total operator, where each
 * group's totals are expected in the last row of that group. Execute reads the operator's rows
 * from the shared dataStorage and picks one of two group walks, depending on whether any field
 * option has a non-empty FieldId. The walk copies the totals onto the group's rows and collects
 * every row treated as a total into a list. Groups are located through the injected
 * IDataGroupExtraction, which advances a shared index so consecutive calls return consecutive
 * groups. Finally the operator's entry in dataStorage is replaced by the rows that are left.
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

namespace MelsaLor.Core.SubTotalCalculationStrategy
{
    /// <summary>
    /// Calculation sub total result in database
    /// </summary>
    public class InDatabaseSubTotalCalculationStrategy : SubTotalCalculationStrategyBase, ISubTotalCalculationStrategy
    {
        /// <summary>
        /// Splits a row list into consecutive groups; both walks stop only when it returns a group
        /// that ends their loop.
        /// </summary>
        private readonly IDataGroupExtraction _dataGroupExtraction;

        /// <summary>
        /// Initialization calculation context
        /// </summary>
        /// <param name="contextData">Context data</param>
        /// <param name="rootNode">Root node in node tree</param>
        /// <param name="dataGroupExtraction">Data group extraction</param>
        public InDatabaseSubTotalCalculationStrategy(FusionContextData contextData, QueryTreeNode rootNode, IDataGroupExtraction dataGroupExtraction)
            : base(contextData, rootNode)
        {
            _dataGroupExtraction = dataGroupExtraction;
        }

        /// <summary>
        /// Calculation the sub total data in a sub total operator node.
        /// The step:
        ///  + Level 1 data: 
        ///      Fields with FieldID = empty
        ///  + Level 2 data:
        ///      Fields with FieldID is not empty.
        ///      Fields are arranged from left to rights.
        /// </summary>
        /// <param name="subTotalOperator"></param>
        /// <param name="dataStorage"></param>
        public void Execute(SubTotalOperator subTotalOperator, Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            // Throws KeyNotFoundException if no rows were stored for the operator; rows are edited
            // in place, so the stored row objects change too.
            var originalData = dataStorage[subTotalOperator.Id];
            var subTotalData = new List<IDictionary<string, object>>();
            SubTotalOption option = subTotalOperator.SubTotalLevels;
            var origGroupFields = contextData.GroupingFields;
            // Options keyed by null or by an empty FieldId count as level-1 (whole-result) totals;
            // the flat grouping walk is used only when every option is of that kind.
            if (!subTotalOperator.SubTotalLevels.FieldOptions.Any(i => i.Key != null && i.Key.FieldId != Guid.Empty))
            {
                RecusiveSubTotalContentWithGroupingFields(originalData, subTotalData, option, subTotalOperator.SubTotalLevels.Seperators);
            }
            else
            {
                RecusiveSubTotalContent(originalData, subTotalData, option, origGroupFields);
                // Runs after the group walk, so the grand-total row (the last row of all data) is
                // also added to the removal list.
                CalculatorSummaryContent(originalData, subTotalData, option);
            }

            // Except drops rows found in subTotalData using the rows' default equality, and yields
            // each distinct remaining row only once.
            var dataResult = originalData.Except(subTotalData).ToList();
            
            // Result of SubTotal operator will be summary and MUST EXCLUDE sub-total row data.
            dataStorage[subTotalOperator.Id] = dataResult;
        }

        private void RecusiveSubTotalContentWithGroupingFields(List<IDictionary<string, object>> originalData,
            List<IDictionary<string, object>> subTotalData, SubTotalOption option, List<ReportField> origGroupFields)
        {
            int index = 0;
            // All grouping field aliases are used together, so each group shares the values of
            // every grouping field at once rather than level by level.
            var groupingFields = origGroupFields.Select(GetFieldExpression).ToList();
            var dataGroup = _dataGroupExtraction.GetNextDataGroupBaseOnFieldNames(originalData, groupingFields, ref index);
            // The walk stops at the first group with fewer than two rows, so any later groups are
            // left untouched.
            while (dataGroup.Any() && dataGroup.Count > 1)
            {
                // The last row of each group is taken as its total row; it receives the copied
                // values too, but Execute removes it afterwards.
                var subTotalDataRow = dataGroup.Last();
                subTotalData.Add(subTotalDataRow);
                if (option.FieldOptions.Any())
                {
                    // Only the first field option is applied here, whatever its key.
                    CalculatorSelfSubTotal(option.FieldOptions.First(), subTotalDataRow, dataGroup);
                }
                dataGroup = _dataGroupExtraction.GetNextDataGroupBaseOnFieldNames(originalData, groupingFields, ref index);
            }
        }

        /// <summary>
        /// Calculator subtotal with grouping fields condition
        /// </summary>
        /// <param name="originalData"></param>
        /// <param name="subTotalData"></param>
        /// <param name="option"></param>
        /// <param name="groupingFields"></param>
        private void RecusiveSubTotalContent(List<IDictionary<string, object>> originalData, List<IDictionary<string, object>> subTotalData, SubTotalOption option, List<ReportField> groupingFields)
        {
            int index = 0;
            ReportField groupingField = ReportFieldConstants.ReportFieldDefaultEmpty;
            string groupingFieldName = null;
            List<ReportField> nextGroupingFields = new List<ReportField>();
            // With no grouping fields the whole input is one group; the loop then runs once and
            // ends because the else branch at the bottom yields an empty list.
            List<IDictionary<string, object>> dataGroup = originalData;
            if (groupingFields.Any())
            {
                groupingField = groupingFields.First();
                nextGroupingFields = groupingFields.Skip(1).ToList();
                groupingFieldName = FieldUtil.GenerateFieldAlias(groupingField, contextData);
                // index is passed by ref so each call resumes where the last group ended; for rows
                // A,A,B the first call returns [A,A] and leaves index at 2, and the next returns
                // [B].
                dataGroup = _dataGroupExtraction.GetNextDataGroupBaseOnFieldName(originalData, groupingFieldName, ref index);
            }

            while (dataGroup.Any() && dataGroup.Count > 0)
            {
                var subTotalDataRow = dataGroup.Last();
                subTotalData.Add(subTotalDataRow);
                // Only options tied to a real field are applied per group, and only the first of
                // them.
                var selfSubTotalOptions = option.FieldOptions.Where(o => o.Key != null && o.Key.FieldId != Guid.Empty).ToArray();
                if (selfSubTotalOptions.Any())
                {
                    this.CalculatorSelfSubTotal(selfSubTotalOptions.First(), subTotalDataRow, dataGroup);
                }

                //Do with next grouping fields: go depth
                if (nextGroupingFields.Count > 0)
                {
                    // The current group becomes the new input, so the nested walk starts at its
                    // own index 0 and sees only that group's rows; deeper total rows go into the
                    // same subTotalData.
                    RecusiveSubTotalContent(dataGroup, subTotalData, option, nextGroupingFields);
                }

                //Do calculator row by row and sub-total row by sub-total row
                if (!string.IsNullOrEmpty(groupingFieldName))
                {
                    dataGroup = _dataGroupExtraction.GetNextDataGroupBaseOnFieldName(originalData, groupingFieldName, ref index);
                }
                else
                {
                    dataGroup = new List<IDictionary<string, object>>();
                }
            }
        }

        /// <summary>
        /// Copy the sub total values of the sub total row to every row of the data group.
        /// </summary>
        private void CalculatorSelfSubTotal(KeyValuePair<ReportField, List<SubTotalFieldOption>> current, IDictionary<string, object> dataItem, List<IDictionary<string, object>> dataGroup)
        {
            foreach (var subTotalFieldOption in current.Value)
            {
                // The target column name combines the field alias with the key's alias, or with an
                // empty key alias when the key is null.
                string selfSubTotalAlias = FieldUtil.GenerateSubTotalAlias(subTotalFieldOption.Field.FieldNameAlias, current.Key?.FieldNameAlias ?? string.Empty);
                if (subTotalFieldOption.SelfSubTotal)
                {
                    // For a self sub-total the field's own column is overwritten with the total
                    // instead.
                    selfSubTotalAlias = FieldUtil.GenerateFieldAlias(subTotalFieldOption.Field, contextData);
                }

                // The total is always read from the column built with an empty key alias, the same
                // naming CalculatorSummaryContent uses.
                string sourceSummaryFieldName = FieldUtil.GenerateSubTotalAlias(subTotalFieldOption.Field.FieldNameAlias, string.Empty);
                var summaryValue = ExpandoUtil.GetField(dataItem, sourceSummaryFieldName);
                foreach (var dataRow in dataGroup)
                {
                    // Every row of the group, the total row included, receives the same value.
                    dataRow[selfSubTotalAlias] = summaryValue;
                }
            }
        }

        /// <summary>
        /// ST summary
        /// </summary>
        /// <param name="originalData"></param>
        /// <param name="subTotalData"></param>
        /// <param name="option"></param>
        private void CalculatorSummaryContent(List<IDictionary<string, object>> originalData, List<IDictionary<string, object>> subTotalData, SubTotalOption option)
        {
            // Needs at least one level-1 option and at least one row; otherwise nothing is copied
            // or removed.
            if (option.FieldOptions.Any(o => o.Key == null || o.Key.FieldId == Guid.Empty) && originalData.Any())
            {
                // The last row of the full result is taken as the grand-total row.
                var subTotalDataRow = originalData.LastOrDefault();
                subTotalData.Add(subTotalDataRow);
                // Only the field list of the first level-1 option is used.
                foreach (var subtotalField in option.FieldOptions.FirstOrDefault(o => o.Key == null || o.Key.FieldId == Guid.Empty).Value)
                {
                    string summarAlias = FieldUtil.GenerateSubTotalAlias(subtotalField.Field.FieldNameAlias, string.Empty);
                    var summaryValue = ExpandoUtil.GetField(subTotalDataRow, summarAlias);
                    foreach (var dataItem in originalData)
                    {
                        dataItem[summarAlias] = summaryValue;
                    }
                }
            }
        }

        /// <summary>
        /// Get alias name of field
        /// </summary>
        private string GetFieldExpression(ReportField reportField)
        {
            // Used by the flat walk to turn each grouping field into the column alias the
            // extractor compares.
            return FieldUtil.GenerateFieldAlias(reportField, contextData);
        }
    }
}
