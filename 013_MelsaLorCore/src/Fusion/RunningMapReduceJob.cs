/*
 * Computes running calculated fields for a running operator node in the fusion query tree. It
 * reads the child operand's rows from the shared dataStorage and stores the result under the
 * operator's own id. When the operator has separate fields or pivot columns, rows are grouped by
 * those fields' values and each running field is evaluated within its group; otherwise all rows
 * are evaluated as one group. Before evaluation, field tokens in a field's expression tree may be
 * renamed to the alias of a linked calculated field. Results are written into the existing row
 * dictionaries, and the virtual fields' columns are stripped at the end.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Core.CalculatedFields;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.Core.Fusion
{
    public class RunningMapReduceJob : MapReduceJobBase
    {
        public RunningMapReduceJob(FusionContextData contextData
            , QueryTreeNode rootNode
            , QueryTreeNode queryTreeNode) : base(contextData, rootNode, queryTreeNode)
        {
        }

        #region implement abstract methods

        protected override string Name { get { return "Running Query Expression"; } }

        /// <summary>
        /// Entry point for this job: chooses grouped or whole-set evaluation, stores the rows under
        /// this node's id, then drops the virtual columns.
        /// </summary>
        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var queryTreeNodeRunning = (RunningOperator)queryTreeNode;
            // The child operand must already have stored its rows here; the dictionary indexer
            // throws if its id is absent.
            var childOperatorData = dataStorage[queryTreeNodeRunning.ChildOperand.Id];

            var orderByFields = queryTreeNodeRunning.RunningFields;
            // Null when the operator has neither separate fields nor pivot columns, which sends
            // control to the ungrouped branch.
            var runningFields = GetVirtualFieldsByRunning(queryTreeNodeRunning);

            if (runningFields != null && runningFields.Any())
            {
                var newChildOperatorData = PerformRunningLoggingVirtualField(queryTreeNodeRunning, orderByFields, runningFields, childOperatorData);
                // The returned list is the same object as the child's, so both ids now refer to
                // one list of mutated rows.
                dataStorage[queryTreeNodeRunning.Id] = newChildOperatorData;
            }
            else
            {
                // Treats every child row as a single group, so aggregates inside a running
                // expression see the whole data set.
                PerformCalculatedFields(queryTreeNodeRunning, orderByFields, childOperatorData);
                dataStorage[queryTreeNodeRunning.Id] = childOperatorData;
            }

            // Virtual fields only serve as grouping keys, so their aliased columns are removed
            // from every stored row before the data moves on.
            var outputFieldRemoved = queryTreeNodeRunning.VirtualFields.Where(i => i.IsVirtual).Select(GenerateFieldAlias).ToList();
            RemoveUnselectedFields(dataStorage[queryTreeNodeRunning.Id], outputFieldRemoved);
        }

        #endregion implement abstract methods

        /// <summary>
        /// Returns the rows sorted by the pivot columns in order, the first as the primary key and
        /// the rest as tie-breakers; with no pivot columns the input list comes back unchanged.
        /// </summary>
        private List<IDictionary<string, object>> PerformPivotColumn(RunningOperator queryTreeNodeRunning,
            List<IDictionary<string, object>> childOperatorData)
        {
            if (queryTreeNodeRunning.PivotColumns != null && queryTreeNodeRunning.PivotColumns.Any())
            {
                var firstOrderByField = queryTreeNodeRunning.PivotColumns[0];
                var fieldFirstOrderByFieldAlias = FieldUtil.GenerateFieldAlias(firstOrderByField, contextData);

                var orderByFieldNoneFirst = queryTreeNodeRunning.PivotColumns.Skip(1);

                // SortType.None sorts ascending, the same as Asc.
                var newChildOperatorData = firstOrderByField.Sort.Equals(SortType.Asc) || firstOrderByField.Sort.Equals(SortType.None) ?
                    childOperatorData.OrderBy(x => ExpandoUtil.GetField(x, fieldFirstOrderByFieldAlias)) : childOperatorData.OrderByDescending(x => ExpandoUtil.GetField(x, fieldFirstOrderByFieldAlias));

                foreach (var orderField in orderByFieldNoneFirst)
                {
                    var orderFieldAlias = FieldUtil.GenerateFieldAlias(orderField, contextData);
                    newChildOperatorData = orderField.Sort.Equals(SortType.Asc) || orderField.Sort.Equals(SortType.None) ?
                        newChildOperatorData.ThenBy(x => ExpandoUtil.GetField(x, orderFieldAlias)) : newChildOperatorData.ThenByDescending(x => ExpandoUtil.GetField(x, orderFieldAlias));
                }

                // ToList runs the deferred sort once and yields a new list, leaving the input
                // list's order untouched.
                return newChildOperatorData.ToList();
            }

            return childOperatorData;
        }

        /// <summary>
        /// Collects separate fields first, then pivot columns, into one list; returns null rather
        /// than an empty list when neither is present.
        /// </summary>
        private List<ReportField> GetVirtualFieldsByRunning(RunningOperator queryTreeNodeRunning)
        {
            List<ReportField> findFields = null;

            // Lazily creates the list so that a node with no grouping fields keeps findFields
            // null.
            Action addFields = () =>
            {
                if (findFields == null || !findFields.Any())
                {
                    findFields = new List<ReportField>();
                }
            };

            if (queryTreeNodeRunning.SeperateFields != null && queryTreeNodeRunning.SeperateFields.Any())
            {
                addFields();
                findFields.AddRange(queryTreeNodeRunning.SeperateFields);
            }

            if (queryTreeNodeRunning.PivotColumns != null && queryTreeNodeRunning.PivotColumns.Any())
            {
                addFields();
                findFields.AddRange(queryTreeNodeRunning.PivotColumns);
            }

            return findFields;
        }

        /// <summary>
        /// Evaluates each running field's expression for every row, with the whole row set as the
        /// group, and writes the result into the row under the field's alias.
        /// </summary>
        private void PerformCalculatedFields(RunningOperator queryTreeNodeRunning,
            List<ReportField> runningFields,
            List<IDictionary<string, object>> rowsInSameGroup)
        {
            Dictionary<string, ReportField> runningRelavantReportFields = new Dictionary<string, ReportField>();
            foreach (var field in runningFields)
            {
                var runningFieldAlias = FieldUtil.GenerateFieldAlias(field, contextData);
                // Runs for every field, duplicates included, because it rewrites token names in
                // the field's own expression tree before evaluation.
                ConvertToFieldToken(field, queryTreeNodeRunning);

                // When two fields produce the same alias, the first one is the one evaluated.
                if (!runningRelavantReportFields.ContainsKey(runningFieldAlias))
                {
                    runningRelavantReportFields[runningFieldAlias] = field;
                }
            }

            CalculatedFieldExpressionVisitor evaluator = new CalculatedFieldExpressionVisitor() { FusionContext = contextData, RowsInGroup = rowsInSameGroup };
            // Fields form the outer loop, so a field evaluated later finds each earlier field's
            // column already filled on every row.
            foreach (var key in runningRelavantReportFields.Keys)
            {
                var currentReportField = runningRelavantReportFields[key];
                foreach (var currentRow in rowsInSameGroup)
                {
                    evaluator.CurrentRow = currentRow;
                    currentReportField.CalculatedTree.Accept(evaluator);
                    // The visitor leaves each token's value in Context keyed by TokenId; the root
                    // token's entry is the value of the whole expression.
                    object fieldEvalResult = evaluator.Context[currentReportField.CalculatedTree.TokenId];

                    currentRow[key] = fieldEvalResult;
                }
            }
        }

        /// <summary>
        /// Walks an expression tree and renames each field token that links to a calculated field
        /// and has AssignedFieldName set to that linked field's alias; function tokens are searched
        /// through their left and right tokens, and any other token, or null, is left alone.
        /// </summary>
        private void ParseParameterToField(Token token, FusionContextData contextData)
        {
            if (token is FieldToken)
            {
                if (((FieldToken)token).LinkToCalculatedField != null)
                {
                    if (((FieldToken)token).AssignedFieldName)
                    {
                        ((FieldToken)token).FieldName = FieldUtil.GenerateFieldAlias(((FieldToken)token).LinkToCalculatedField, contextData);
                        return;
                    }
                }
            }

            if (token is FunctionToken)
            {
                ParseParameterToField(((FunctionToken)token).LeftToken, contextData);
                ParseParameterToField(((FunctionToken)token).RighToken, contextData);
            }
        }

        /// <summary>
        /// Renames the tree's root field token, or when the root is a function, its first subtree,
        /// to the linked field's alias; the casts throw if the tree has neither shape.
        /// </summary>
        private void Parseretioninformationtofield(ReportField appliedField)
        {
            if (appliedField.CalculatedTree is FieldToken)
            {
                ((FieldToken)appliedField.CalculatedTree).FieldName = FieldUtil.GenerateFieldAlias(appliedField.LinkToCalculatedField, contextData);
            }
            else
            {
                // In the function case the rename happens only when that first subtree has
                // AssignedFieldName set.
                if (((FieldToken)((FunctionToken)appliedField.CalculatedTree).SubTrees[0]).AssignedFieldName)
                {
                    ((FieldToken)((FunctionToken)appliedField.CalculatedTree).SubTrees[0]).FieldName = FieldUtil.GenerateFieldAlias(appliedField.LinkToCalculatedField, contextData);
                }
            }
        }

        /// <summary>
        /// Rewrites field names in the tree only when NeedToConvertToFieldToken is set; linked
        /// fields and fields missing from RelatedReportFields get the shallow rename and stop
        /// there.
        /// </summary>
        private void ConvertToFieldToken(ReportField appliedField, RunningOperator queryTreeNodeRunning)
        {
            if (appliedField.NeedToConvertToFieldToken)
            {
                if (appliedField.LinkToCalculatedField != null || !queryTreeNodeRunning.RelatedReportFields.ContainsKey(appliedField.FieldId))
                {
                    var newFieldAlias = FieldUtil.GenerateFieldAlias(appliedField.LinkToCalculatedField, contextData);
                    Parseretioninformationtofield(appliedField);
                    return;
                }

                // Only fields with RunningDeep above 2 get the recursive rename through the whole
                // tree; shallower ones keep their tree as it is.
                if (appliedField.RunningDeep > 2)
                {
                    ParseParameterToField(appliedField.CalculatedTree, contextData);
                }
            }
        }

        /// <summary>
        /// Groups rows by the combined values of the virtual fields and evaluates each running
        /// field per row, with RowsInGroup limited to that row's group. For example, rows whose
        /// virtual value is A, A, B form groups {r1, r2} and {r3}, so r1 and r2 are evaluated
        /// against two rows and r3 against one.
        /// </summary>
        private List<IDictionary<string, object>> PerformRunningLoggingVirtualField(RunningOperator queryTreeNodeRunning,
            List<ReportField> runningFields,
            List<ReportField> virtualFields,
            List<IDictionary<string, object>> childOperatorData)
        {
            var fieldRunningAlias = virtualFields.Select(x => FieldUtil.GenerateFieldAlias(x, contextData)).ToList();

            // GroupBy is deferred, so the grouping runs again for each field in the outer loop,
            // over rows that by then carry earlier fields' results.
            var groupByData = childOperatorData.GroupBy(x => CreateGroupByKey(x, fieldRunningAlias));
            Dictionary<string, ReportField> runningRelavantReportFields = new Dictionary<string, ReportField>();
            foreach (var field in runningFields)
            {
                var runningFieldAlias = FieldUtil.GenerateFieldAlias(field, contextData);
                ConvertToFieldToken(field, queryTreeNodeRunning);

                if (!runningRelavantReportFields.ContainsKey(runningFieldAlias))
                {
                    runningRelavantReportFields[runningFieldAlias] = field;
                }
            }

            CalculatedFieldExpressionVisitor evaluator = new CalculatedFieldExpressionVisitor();
            evaluator.FusionContext = contextData;
            foreach (var key in runningRelavantReportFields.Keys)
            {
                var currentReportField = runningRelavantReportFields[key];
                foreach (var currentGroup in groupByData)
                {
                    // Materialised once per group so every row of that group is evaluated against
                    // the same member list.
                    evaluator.RowsInGroup = currentGroup.ToList();
                    foreach (var currentRow in currentGroup)
                    {
                        evaluator.CurrentRow = currentRow;
                        currentReportField.CalculatedTree.Accept(evaluator);
                        object fieldEvalResult = evaluator.Context[currentReportField.CalculatedTree.TokenId];

                        currentRow[key] = fieldEvalResult;
                    }
                }
            }

            // Rows were changed in place, so the original list is returned.
            return childOperatorData;
        }

        /// <summary>
        /// Lets Map pass alias generation to Select as a one-argument method group.
        /// </summary>
        private string GenerateFieldAlias(ReportField field)
        {
            return FieldUtil.GenerateFieldAlias(field, contextData);
        }
    }
}
