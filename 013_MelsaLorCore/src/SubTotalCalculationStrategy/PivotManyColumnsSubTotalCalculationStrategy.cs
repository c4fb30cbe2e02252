/*
 * Computes subtotal values for pivot grid data that has many columns. Execute reads the child
 * operand's rows from the shared dataStorage, which is keyed by operator Id. It builds subtotal
 * records through the base class, groups them by separator and grid column values, and passes each
 * group to SetSubTotalValues once per configured field option. It then stores the child's rows,
 * not the grouped records, under this operator's Id.
 */
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.SubTotalCalculationStrategy
{
    /// <summary>
    /// How to calculate sub total and total for pivot data 
    /// has many columns
    /// </summary>
    public class PivotManyColumnsSubTotalCalculationStrategy : SubTotalCalculationStrategyBase, ISubTotalCalculationStrategy
    {
        public PivotManyColumnsSubTotalCalculationStrategy(FusionContextData contextData, QueryTreeNode rootNode) :
            base(contextData, rootNode)
        {
        }

        public void Execute(SubTotalOperator subTotalOperator, Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var inputData = dataStorage[subTotalOperator.ChildOperand.Id];
            // Registering an empty list first leaves an entry under this operator's Id even when
            // the input is empty.
            dataStorage[subTotalOperator.Id] = new List<IDictionary<string, object>>();

            if (!inputData.Any())
            {
                return;
            }

            var reportPart = contextData.OriginalReportDefinition.ReportPart[contextData.ReportPartIndex].ReportPartContent;
            // The cast throws if the report part at ReportPartIndex is not a grid.
            var reportPartGrid = (ReportPartGrid)reportPart;
            var columns = reportPartGrid.GetColumns();
            var lastColumn = columns.LastOrDefault();
            var columnAliases = columns.Select(column => column.FieldNameAlias).ToArray();
            var subTotalFieldAliases = subTotalOperator.SubTotalLevels.Seperators.Select(field => field.FieldNameAlias);
            // Union drops duplicate aliases and keeps separator aliases before column aliases, so
            // every group key has the same field order.
            var allowedFieldAliases = subTotalFieldAliases.Union(columnAliases).ToList();
            var calculationRecords = GetCalculateSubTotalRecords(inputData, subTotalOperator.SubTotalLevels, contextData.GroupingFields);

            // An alias missing from a record counts as null, so records that lack it can share a
            // key.
            var calculatedGroups = calculationRecords.GroupBy(record =>
                    new NTuple<object>(allowedFieldAliases.Select(aliasField =>
                        record.ContainsKey(aliasField) ? record[aliasField] : null).ToArray()))
                .ToArray();

            var allowedFields = subTotalOperator.SubTotalLevels.FieldOptions.Values.SelectMany(i => i)
                .Select(i => i).ToArray();

            foreach (var group in calculatedGroups)
            {
                foreach (var item in allowedFields)
                {
                    SetSubTotalValues(group.ToList(), group.First(), lastColumn, item);
                }
            }

            dataStorage[subTotalOperator.Id] = inputData;
        }
    }
}
