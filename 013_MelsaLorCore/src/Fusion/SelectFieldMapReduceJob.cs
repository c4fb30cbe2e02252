/*
 * Gives derived map-reduce jobs a way to evaluate calculated report fields over a list of row
 * dictionaries. Fields without an expression tree and user-defined-function fields are skipped,
 * and so are running fields when the context has any. Fields whose trees contain an aggregate
 * function are evaluated first over all rows and can collapse the list to one row. The rest are
 * then evaluated row by row on whatever list that step returns, filling only columns a row does
 * not yet have.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core.CalculatedFields;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.Core.Fusion
{
    public abstract class SelectFieldMapReduceJob : MapReduceJobBase
    {
        public SelectFieldMapReduceJob(FusionContextData contextData
            , QueryTreeNode rootNode
            , QueryTreeNode queryTreeNode) : base(contextData, rootNode, queryTreeNode)
        {
        }

        /// <summary>
        /// An empty input gives a new empty list. Otherwise, for example, 10 records with one SUM
        /// field become a single row holding the sum, and non-aggregated fields are then computed
        /// on that one row only.
        /// </summary>
        protected List<IDictionary<string, object>> PerformCalculatedField(List<ReportField> fields, List<IDictionary<string, object>> records)
        {
            if (!records.Any()) return new List<IDictionary<string, object>>();

            var selectedFields = fields.Where(ShouldProcessReportField).ToList();            

            var aggregatedFields = selectedFields.Where(i => ExpressionUtil.HasAggregatedFunctionInCalculatedField(i.CalculatedTree) == true).ToList();
            var nonAggregatedFields = selectedFields.Except(aggregatedFields).ToList();

            records = PerformAggregatedField(aggregatedFields, records);

            PerformNonAggregatedField(nonAggregatedFields, records);

            return records;
        }

        private bool IsRunning(ReportField field)
        {
            // A field's IsRunningField flag only counts when the context has running fields;
            // otherwise it is evaluated here like any other.
            if (this.contextData.RunningFields == null || contextData.RunningFields.Count == 0) return false;   //If no running field then don't do running
            return field.IsRunningField;
        }

        /// <summary>
        /// Evaluates each aggregated field once over all records and writes the results onto the
        /// first record, returning a list that holds only that record; with no fields the input
        /// list is returned as is.
        /// </summary>
        private List<IDictionary<string, object>> PerformAggregatedField(List<ReportField> fields, List<IDictionary<string, object>> records)
        {
            if (!fields.Any())
            {
                return records;
            }

            List<IDictionary<string, object>> newRecords = new List<IDictionary<string, object>>();

            Dictionary<string, ReportField> relavantReportFields = new Dictionary<string, ReportField>();
            foreach (var field in fields)
            {
                var fieldAlias = FieldUtil.GenerateFieldAlias(field, contextData);
                // Token renaming happens before the check below, so it takes effect even when the
                // early return is taken.
                ConvertToFieldToken(field);
                if (!relavantReportFields.ContainsKey(fieldAlias))
                {
                    relavantReportFields[fieldAlias] = field;
                }
            }

            // The first record stands for the whole set: aggregate values are written onto it and
            // it becomes the only row returned.
            var generalRow = records.First();
            var aggregatedEvaluator = new CalculatedFieldExpressionVisitor();
            aggregatedEvaluator.FusionContext = contextData;
            aggregatedEvaluator.CurrentRow = generalRow;
            aggregatedEvaluator.RowsInGroup = records;

            var aggregatedFieldAlias = relavantReportFields.Keys;

            // If the first record already has a column for every alias, the values are taken as
            // already computed and no rows are collapsed.
            bool isAllField = aggregatedFieldAlias.All(alias => generalRow.ContainsKey(alias));
            if (isAllField) //if all fields are field token, don't need to be calculated in this.
            {
                return records;
            }

            foreach (var key in relavantReportFields.Keys)
            {
                var currentReportField = relavantReportFields[key];
                currentReportField.CalculatedTree.Accept(aggregatedEvaluator);
                object fieldEvalResult = aggregatedEvaluator.Context[currentReportField.CalculatedTree.TokenId];
                generalRow[key] = fieldEvalResult;
            }

            newRecords.Add(generalRow);
            return newRecords;
        }

        /// <summary>
        /// Evaluates each field per row against the full record list, without collapsing rows; when
        /// two fields share an alias, the first one is used.
        /// </summary>
        private void PerformNonAggregatedField(List<ReportField> fields, List<IDictionary<string, object>> records)
        {
            Dictionary<string, ReportField> relavantReportFields = new Dictionary<string, ReportField>();
            foreach (var field in fields)
            {
                var fieldAlias = FieldUtil.GenerateFieldAlias(field, contextData);
                if (!relavantReportFields.ContainsKey(fieldAlias))
                {
                    relavantReportFields[fieldAlias] = field;
                }
            }

            var nonAggregatedEvaluator = new CalculatedFieldExpressionVisitor();
            nonAggregatedEvaluator.FusionContext = contextData;
            nonAggregatedEvaluator.RowsInGroup = records;

            foreach (var key in relavantReportFields.Keys)
            {
                var currentReportField = relavantReportFields[key];
                foreach (var row in records)
                {
                    // Existing values, such as aggregate results already on the row, are kept
                    // rather than recomputed.
                    if (row.ContainsKey(key))
                    {
                        continue;
                    }

                    nonAggregatedEvaluator.CurrentRow = row;
                    currentReportField.CalculatedTree.Accept(nonAggregatedEvaluator);
                    object fieldEvalResult = nonAggregatedEvaluator.Context[currentReportField.CalculatedTree.TokenId];
                    row[key] = fieldEvalResult;
                }
            }
        }

        /// <summary>
        /// Renames the root field token, or a function root's first field subtree when it has
        /// AssignedFieldName set, to the linked calculated field's alias; the casts throw for any
        /// other tree shape.
        /// </summary>
        private void ConvertToFieldToken(ReportField appliedField)
        {
            if (!appliedField.NeedToConvertToFieldToken) return;

            if (appliedField.CalculatedTree is FieldToken)
            {
                ((FieldToken)appliedField.CalculatedTree).FieldName = FieldUtil.GenerateFieldAlias(appliedField.LinkToCalculatedField, contextData);
            }
            else
            {
                if (((FieldToken)((FunctionToken)appliedField.CalculatedTree).SubTrees[0]).AssignedFieldName)
                {
                    ((FieldToken)((FunctionToken)appliedField.CalculatedTree).SubTrees[0]).FieldName = FieldUtil.GenerateFieldAlias(appliedField.LinkToCalculatedField, contextData);
                }
            }
        }

        /// <summary>
        /// Only fields with an expression tree that are neither running nor user-defined functions
        /// are evaluated by this class.
        /// </summary>
        private bool ShouldProcessReportField(ReportField field)
        {
            return field.CalculatedTree != null && !IsRunning(field) && !field.IsUserDefineFunction;
        }
    }
}
