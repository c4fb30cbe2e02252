/*
 * Builds a subtotal query by wrapping the child command as derived table t and grouping it with
 * GROUPING SETS. Grouping fields come from the GroupingOperator found in the tree, while the
 * grouping-set lists and subtotal expressions come from the injected service. The SELECT list is
 * the grouping field aliases followed by the subtotal expressions. An optional ORDER BY is built
 * from sort fields stored in the visitor's TempData, using GROUPING() terms to place subtotal rows
 * relative to detail rows.
 */
using MelsaLor.DataAdaptor.RDBMS.Extensions;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using System;
	using System.Collections.Generic;
	using MelsaLor.DataAdaptor.RDBMS.Constants;
using System.Linq;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.SubTotalGenerator
{
    public class SubTotalGroupByGroupingSet : ISubTotalCommandBuilderStrategy
    {
        private readonly ISubTotalOperatorService _subTotalOperatorService;

        public SubTotalGroupByGroupingSet(ISubTotalOperatorService subTotalOperatorService)
        {
            _subTotalOperatorService = subTotalOperatorService;
        }

        public string BuildSubTotalCommand(QueryTreeNode treeNode, string childCommand, QueryTreeCommandGeneratorVisitor visitor)
        {
            var subTotalOperator = treeNode.ToSubTotalOperator();
            var groupingOperator = QueryTreeUtil.FindNodeType<GroupingOperator>(treeNode);
            var groupingFields = groupingOperator.Fields;
            // Aliases are deduplicated so a field grouped twice appears once in the select list.
            var groupingFieldStrings = groupingFields.Select(x => FieldUtil.GenerateFieldAlias(x, visitor.ContextData, false)).Distinct().ToList();
            var subTotalGroupList = _subTotalOperatorService.GetGroupingSetList(subTotalOperator, groupingOperator, visitor);
            var subTotalExpressionList = _subTotalOperatorService.GenerateSubTotalExpression(subTotalOperator, visitor.ContextData);
            // Each grouping-set list becomes one parenthesised set, an empty list the grand total
            // (), and all sets go into a single GROUPING SETS (...) term.
            var subTotalGroupString = $"GROUPING SETS ({String.Join(", ", subTotalGroupList.Select(x => String.Join(", ", x).WrapField("(", ")")))})";
            var subTotalSortingCriteria = GenerateOrderBy(visitor);
            // An empty ordering yields no ORDER BY at all. Otherwise the leading space separates
            // it from the GROUPING SETS term.
            subTotalSortingCriteria = String.IsNullOrEmpty(subTotalSortingCriteria) ? string.Empty : string.Format(" ORDER BY {0}", subTotalSortingCriteria);

            var subTotalGroupByFields = String.Join(",", groupingFieldStrings.Select(x => string.Format("{0}", x)));

            var subTotalField = new StringBuilder();
            // Subtotal Fields    
            subTotalField.Append(subTotalGroupByFields);
            // The comma is added only when expressions exist, so a subtotal with no expressions
            // selects just the grouping fields.
            if (subTotalExpressionList.Any())
            {
                subTotalField.Append(String.Format(", {0}", String.Join(", ", subTotalExpressionList.Select(x => x.GetExpressionString()))));
            }
            // Example: fields A, B, expression "SUM(V) AS [S]" and sets [[A,B],[A],[]] give
            // "SELECT A,B, SUM(V) AS [S] FROM (child) t GROUP BY GROUPING SETS ((A, B), (A), ())
            // ORDER BY ...".
            var templateStr = "SELECT {0} FROM ({1}) t GROUP BY {2} {3}";
            var commandSubtotal = string.Format(templateStr, subTotalField.ToString(), childCommand, subTotalGroupString, subTotalSortingCriteria);
            return commandSubtotal;
        }

        // Generate the order by 
        public string GenerateOrderBy(QueryTreeCommandGeneratorVisitor visitor, string sortType = "ASC")
        {
            var commandExpression = new StringBuilder();
            // Sort fields are read only from TempData. A missing key, or a value that is not a
            // List<ReportField>, returns an empty string and so no ORDER BY.
            var sortingFields = visitor.TempData.ContainsKey(DataStorageKeyConstant.SCORE_INDICATOR_ORDER_BY_FIELDS)
                ? visitor.TempData[DataStorageKeyConstant.SCORE_INDICATOR_ORDER_BY_FIELDS] as List<ReportField>
                : null;
            if (sortingFields == null)
            {
                return String.Empty;
            }

            var groupingFields = visitor.ContextData.GroupingFields;
            var sortFieldRecord = new List<string>();
            // With grouping fields A and B and sortType ASC this writes "GROUPING(A), GROUPING(B)
            // ASC, ". Only the last term carries sortType; the others take SQL's default ascending
            // order. GROUPING returns 1 on rolled-up rows, so ascending puts detail rows before
            // their subtotals.
            if (groupingFields.Any())
            {
                commandExpression.Append("GROUPING(");
                var groupingFieldAlias = groupingFields.Select(x => FieldUtil.GenerateFieldAlias(x, visitor.ContextData, false)).ToList();
                commandExpression.Append(String.Join("), GROUPING(", groupingFieldAlias));
                commandExpression.Append(string.Format(") {0},  ", sortType));
            }

            foreach (var sortField in sortingFields)
            {
                var fieldSort = FieldUtil.GenerateFieldAlias(sortField, visitor.ContextData, false);
                // Any Sort value other than exactly "ASC" is treated as descending here, giving 0
                // and 1 instead of 1 and 0.
                var sortStart = sortField.Sort.Equals("ASC") ? "1" : "0";
                var sortEnd = sortField.Sort.Equals("ASC") ? "0" : "1";
                //only add in sortField once
                if (!sortFieldRecord.Contains(fieldSort))
                {
                    sortFieldRecord.Add(fieldSort);
                    // Grouping fields, matched by FieldId, and calculated fields also get ordering
                    // on the next grouping field. Example: grouping [A,B,C] and sort B ASC append
                    // "B ASC," then "case when GROUPING(C) = 1 then 1 else 0 end,  GROUPING(C)
                    // ASC,".
                    if (groupingFields.Any(x => x.FieldId == sortField.FieldId) || sortField.CalculatedTree != null)
                    {
                        commandExpression.Append(string.Format(" {0} {1},", fieldSort, sortField.Sort));
                        // Empty for a calculated field not in the grouping list, or for the last
                        // grouping field, in which case only the field itself is ordered.
                        var groupingField = ExtractGroupingField(sortField, groupingFields, visitor);
                        if (!string.IsNullOrEmpty(groupingField))
                        {
                            commandExpression.Append(String.Format("case when GROUPING({0}) = {1} then {1} else {2} end,  GROUPING({0}) {3},", groupingField, sortStart, sortEnd, sortField.Sort));
                        }
                    }
                    else
                    {
                        commandExpression.Append(string.Format(" {0} {1},", fieldSort, sortField.Sort));
                    }
                }
            }
            // Trimming spaces and commas from both ends removes the trailing comma left by the
            // last item.
            return commandExpression.ToString().Trim(new[] { ' ', ',' });
        }

        /// <summary>
        /// Virtual overload with ASC fixed. BuildSubTotalCommand calls this one, so a subclass can
        /// change the ordering used there.
        /// </summary>
        public virtual string GenerateOrderBy(QueryTreeCommandGeneratorVisitor visitor)
        {
            return GenerateOrderBy(visitor, "ASC");
        }

        private string ExtractGroupingField(ReportField x, List<ReportField> groupingFields, QueryTreeCommandGeneratorVisitor visitor)
        {
            // Returns empty for a null or empty grouping list, for a field not found in it, or for
            // the last field in it, because there is no following field.
            if (groupingFields == null || !groupingFields.Any())
            {
                return String.Empty;
            }

            var index = groupingFields.FindIndex(f => x.FieldId == f.FieldId);
            if (index == -1 || index == groupingFields.Count - 1)
            {
                return String.Empty;
            }

            // The result is the alias of the grouping field immediately after the matched one,
            // which is one level finer.
            var groupingField = FieldUtil.GenerateFieldAlias(groupingFields[index + 1], visitor.ContextData, false);
            return groupingField;
        }
    }
}
