/*
 * Shared steps for subtotal strategies. One step narrows the records to the groups shown on the
 * current page. The other computes a single subtotal value for a group and writes it into every
 * record of that group. The constructor stores the context data and root query node, which all
 * steps use. SetSubTotalValues derives the target alias and chooses one of four calculation
 * routes. Every route ends in CalculateExpression, which builds an expression tree and evaluates
 * it with a visitor over the group's records.
 */
using MelsaLor.Core.CalculatedFields;
using MelsaLor.Core.Fusion;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.SubTotalCalculationStrategy
{
    public abstract class SubTotalCalculationStrategyBase
    {
        protected readonly FusionContextData contextData;
        protected readonly QueryTreeNode rootNode;
        protected SubTotalCalculationStrategyBase(FusionContextData contextData, QueryTreeNode rootNode)
        {
            this.contextData = contextData;
            this.rootNode = rootNode;
        }

        /// <summary>
        /// Returns the input list unchanged when any field option has an empty field id, when there
        /// are no group fields, or when the tree has no paging operator. Otherwise it pages the
        /// records and keeps every record whose first group field value appears on the page. For
        /// example, if the page shows rows with group values A and B, all A and B records are kept,
        /// including those beyond the page boundary, so subtotals cover whole groups.
        /// </summary>
        protected List<IDictionary<string, object>> GetCalculateSubTotalRecords(List<IDictionary<string, object>> records,
            SubTotalOption subTotalLevels, List<ReportField> groupFields)
        {
            var subTotalRecords = records;
            if (!subTotalLevels.FieldOptions.Any(i => i.Key.FieldId == Guid.Empty))
            {
                if (groupFields.Any())
                {
                    var pagingOperator = rootNode.FindNodeType<PagingOperator>();
                    if (pagingOperator != null)
                    {
                        var pagingJob = new PagingMapReduceJob(contextData, rootNode, pagingOperator);
                        var totalRecord = 0;
                        // totalRecord is filled by reference but is not read afterwards.
                        var pagingRecords = pagingJob.PageResult(records, pagingOperator, ref totalRecord);
                        var displayGroupField = groupFields.First();
                        var displayColumn = displayGroupField.GenerateFieldAlias(contextData, false);
                        // Distinct and Contains compare the first group field's values with their
                        // own equality, so only records whose value matches one shown on the page
                        // survive the filter below.
                        var distinctDisplayRecords = pagingRecords.Select(x => x.GetField(displayColumn)).Distinct().ToList();
                        subTotalRecords = records.Where(x => distinctDisplayRecords.Contains(x.GetField(displayColumn))).ToList();
                    }
                }
            }
            return subTotalRecords;
        }

        /// <summary>
        /// The value is computed once and the same object is stored under the alias in every
        /// record, so all rows of the group carry an identical subtotal.
        /// </summary>
        protected void SetSubTotalValues(List<IDictionary<string, object>> records, IDictionary<string, object> currentRecord,
            ReportField groupField, SubTotalFieldOption subTotalField)
        {
            var aliasField = GetAliasField(subTotalField, groupField);
            var calculatedValue = ComputeCalculatedValue(records, currentRecord, subTotalField, aliasField);
            foreach (var selectedRecord in records)
            {
                selectedRecord[aliasField] = calculatedValue;
            }
        }

        /// <summary>
        /// The order of checks decides precedence. A pivot row wins over a self subtotal, which
        /// wins over the self-subtotal expression marker; anything else evaluates the field's
        /// SubTotalExpression as written.
        /// </summary>
        private object ComputeCalculatedValue(List<IDictionary<string, object>> records, IDictionary<string, object> currentRecord,
            SubTotalFieldOption subTotalField, string aliasField)
        {
            var calculatedValue = (object)null;
            if (subTotalField.ForPivotRow)
            {
                calculatedValue = CalculateSubTotalForFieldInPivotRow(subTotalField.Field, records);
            }
            else if (subTotalField.SelfSubTotal)
            {
                calculatedValue = CalculatedSelfSubTotalValue(records, currentRecord, subTotalField, aliasField);
            }
            else if (subTotalField.Field.SubTotalExpression.IsNotNullAndEquals(CalculatedFieldConstants.EXPRESSION_BUILDER_SELF_SUB_TOTAL))
            {
                calculatedValue = CalculateDefaultSubTotalExpression(records, currentRecord, subTotalField);
            }
            else
            {
                calculatedValue = CalculateExpression(records, currentRecord, subTotalField.Field.SubTotalExpression);
            }
            return calculatedValue;
        }

        /// <summary>
        /// Grand-total and self-subtotal functions are both normalized to the self-subtotal
        /// function name. An expression is then built from that function over the alias column and
        /// evaluated with replaceExpressionField set to false, whereas the other routes use the
        /// default true.
        /// </summary>
        private object CalculatedSelfSubTotalValue(List<IDictionary<string, object>> records, IDictionary<string, object> currentRecord,
            SubTotalFieldOption subTotalField, string aliasField)
        {
            var function = subTotalField.Field.Function;
            if (function.StartsWith(CalculatedFieldConstants.CALCULATE_GRAND_TOTAL_NAME, StringComparison.InvariantCulture)
                || function.StartsWith(CalculatedFieldConstants.EXPRESSION_BUILDER_SELF_SUB_TOTAL, StringComparison.InvariantCulture))
            {
                function = CalculatedFieldConstants.EXPRESSION_BUILDER_SELF_SUB_TOTAL;
            }
            var expression = FieldUtil.GenerateQuerySourceExpression(function, aliasField, String.Empty);
            return CalculateExpression(records, currentRecord, expression, false);
        }

        /// <summary>
        /// Without report part content, it evaluates against all records, using the first as the
        /// current record. With a grid, it groups the records by the visible row fields before
        /// evaluating. It returns null when the grid has no visible row fields, and it expects at
        /// least one record.
        /// </summary>
        private object CalculateSubTotalForFieldInPivotRow(ReportField subTotalField, List<IDictionary<string, object>> records)
        {
            var result = (object)null;
            var template = contextData.OriginalReportDefinition.ReportPart[contextData.ReportPartIndex].ReportPartContent;
            if (template == null)
            {
                result = CalculateExpression(records, records.First(), subTotalField.SubTotalExpression);
            }
            else
            {
                // Any non-null content is assumed to be a ReportPartGrid; the cast throws for
                // other content types.
                var reportPartGrid = (ReportPartGrid)template;
                var pivotFields = reportPartGrid.Rows.GetVisibleElements(true).Select(i => i.Field).ToList();
                if (pivotFields.Any())
                {
                    var subPivotFields = MapReduceUtility.GetSubGroupingFields(pivotFields, 1);
                    var pivotRecords = MapReduceUtility.GroupingRecordSet(contextData, subPivotFields, records);
                    result = CalculateExpression(pivotRecords, pivotRecords.First(), subTotalField.SubTotalExpression);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null when the field has no default subtotal expression.
        /// </summary>
        private object CalculateDefaultSubTotalExpression(List<IDictionary<string, object>> records, IDictionary<string, object> currentRecord,
            SubTotalFieldOption subTotalField)
        {
            var calculatedValue = (object)null;
            if (!string.IsNullOrEmpty(subTotalField.Field.DefaultSubTotalExpression))
            {
                calculatedValue = CalculateExpression(records, currentRecord, subTotalField.Field.DefaultSubTotalExpression);
            }
            return calculatedValue;
        }

        /// <summary>
        /// Each call builds a fresh visitor and a fresh tree. The result is read from the visitor's
        /// Context under the root token's id, so Accept must run before that lookup.
        /// </summary>
        private object CalculateExpression(List<IDictionary<string, object>> records, dynamic currentRecord, string expression, bool replaceExpressionField = true)
        {
            CalculatedFieldExpressionVisitor visitor = new CalculatedFieldExpressionVisitor(records, currentRecord, contextData);
            var calculatedExpressionEvaluation = new GrandTotalFieldExpressionEvaluation(contextData, contextData.AllSelectedFields, expression, contextData.AllSupportedFunctions, replaceExpressionField);
            var token = calculatedExpressionEvaluation.BuildTree();
            token.Accept(visitor);
            return visitor.Context[token.TokenId];
        }

        /// <summary>
        /// The alias defaults to the combination of the subtotal and group aliases, using an empty
        /// group alias when groupField is null. Self subtotals on fields that are not regroup
        /// fields use the field's own alias instead, so SetSubTotalValues writes into that field's
        /// column.
        /// </summary>
        private string GetAliasField(SubTotalFieldOption field, ReportField groupField)
        {
            var subTotalFieldAlias = field.Field.FieldNameAlias;
            var groupFieldAlias = groupField?.FieldNameAlias ?? string.Empty;
            var aliasField = FieldUtil.GenerateSubTotalAlias(subTotalFieldAlias, groupFieldAlias);
            if (field.SelfSubTotal)
            {
                if (!field.Field.IsReGroupField)
                {
                    aliasField = FieldUtil.GenerateFieldAlias(field.Field, contextData);
                }
            }
            return aliasField;
        }
    }
}
