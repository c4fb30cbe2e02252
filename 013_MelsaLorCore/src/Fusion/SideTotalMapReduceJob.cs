/*
 * Adds side totals to the rows beneath a side-total operator in a query tree. Map takes the child
 * operand's rows from the shared dataStorage and, when group fields exist, splits them into groups
 * on the first group field, writes each group's aggregate onto every row in it, then repeats
 * inside each group with the remaining fields. The two overloads call each other once per nesting
 * level, changing rows in place, and the same list is stored under the operator's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.Fusion
{
    public class SideTotalMapReduceJob : CalculateTotalMapReduceJob
    {
        private readonly IDataGroupExtraction _dataGroupExtraction;

        public SideTotalMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode, IDataGroupExtraction dataGroupExtraction) : base(contextData, rootNode, queryTreeNode)
        {
            _dataGroupExtraction = dataGroupExtraction;
        }

        protected override string Name { get { return "SideTotalMapReduceJob"; } }
        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var sideTotalOperator = (SideTotalOperator)queryTreeNode;

            // The dictionary indexer throws if the child operand has not stored its rows yet, so
            // the child's job must run first.
            var childData = dataStorage[sideTotalOperator.ChildOperand.Id];
            var sideTotalFields = sideTotalOperator.SideTotalFields;
            var groupFields = sideTotalOperator.GroupFields;
            // With no group fields the child rows pass through unchanged.
            if (groupFields.Any())
            {
                CalculateSideTotalForEachGroupLevel(childData, sideTotalFields, groupFields);
            }
            dataStorage[sideTotalOperator.Id] = childData;
        }

        public void CalculateSideTotalForEachGroupLevel(List<IDictionary<string, object>> records, List<ReportField> subTotalFields, List<ReportField> remainingGroupings)
        {
            if (!remainingGroupings.Any()) return;
            var currentField = remainingGroupings.First();
            // Except removes every copy of currentField and collapses other duplicates, so each
            // field nests only once.
            IEnumerable<ReportField> nextStepGrouping = remainingGroupings.Except(new List<ReportField> { currentField });
            var nextStepGroup = nextStepGrouping.ToList();
            var currentFieldAlias = FieldUtil.GenerateFieldAlias(currentField, contextData, true, true);
            var groupLevel = 1;
            var splitedGroup = new List<List<IDictionary<string, object>>>();
            // groupLevel is passed by ref for the extractor to advance; the loop ends only when an
            // empty group comes back, so every stored group has at least one row for First below.
            var nextGroup = _dataGroupExtraction.GetNextDataGroupBaseOnFieldName(records, currentFieldAlias, ref groupLevel);
            while (nextGroup.Any())
            {
                splitedGroup.Add(nextGroup);
                nextGroup = _dataGroupExtraction.GetNextDataGroupBaseOnFieldName(records, currentFieldAlias, ref groupLevel);
            }

            foreach (var group in splitedGroup)
            {
                CalculateSideTotalForEachGroupLevel(subTotalFields, group, group.First(), currentField, nextStepGroup);
            }
            
        }

        public void CalculateSideTotalForEachGroupLevel(List<ReportField> sideTotalFields, List<IDictionary<string, object>> records, IDictionary<string, object> currentRecord, ReportField groupField, List<ReportField> nextStepGrouping)
        {
            foreach (var field in sideTotalFields)
            {
                // A field with no function is totalled with Sum, and any function starting with
                // the Average or Sum name is also evaluated as Sum, so an averaged column gets a
                // Sum side total over its group.
                var aggregateFunction = !string.IsNullOrEmpty(field.Function)
                    ? field.Function
                    : AggregateFunction.Sum;
                if (aggregateFunction.StartsWith(AggregateFunction.Average) ||
                    aggregateFunction.StartsWith(AggregateFunction.Sum))
                    aggregateFunction = AggregateFunction.Sum;
                var querySrouceExpression = FieldUtil.GenerateQuerySourceExpression(
                            aggregateFunction,
                            string.IsNullOrEmpty(field.FieldNameAlias) ? field.FieldName : field.FieldNameAlias, string.Empty);
                // The group's first row serves as the current record when evaluating the
                // expression.
                var sideTotal = CalculateExpression(records, currentRecord, querySrouceExpression);
                var sideTotalAlias = FieldUtil.GenerateSideTotalAlias(field.FieldNameAlias, groupField.FieldNameAlias);
                var sideTotalPercentageAlias = string.Format("#SIDETOTALPERCENTAGEOF_{0}#", sideTotalAlias);

                // Every row in the group gets the same total, under an alias built from the field
                // and group-field aliases.
                foreach (var record in records)
                {
                    record[sideTotalAlias] = sideTotal;
                    if (field.HasNormalGroupPercentage)
                        record[sideTotalPercentageAlias] = sideTotal;
                }
            }
            // Recurses into this group with the remaining group fields, stopping when none remain.
            CalculateSideTotalForEachGroupLevel(records, sideTotalFields, nextStepGrouping);
        }
    }
}
