/*
 * Computes grand-total values for a grand-total node and copies them onto the child's rows. For
 * each field, the expression is either its default expression, when set to the auto marker, or its
 * own text. That expression is parsed into a tree and evaluated by a
 * CalculatedFieldExpressionVisitor over the rows that LimitRecordSetForCalculateTotalInPivotRow
 * keeps. The result is written under an alias derived from the field's alias name, and the
 * extended child list becomes this node's output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Core.CalculatedFields;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Core.Fusion
{
    public class GrandTotalMapReduceJob : CalculateTotalMapReduceJob
    {
        public GrandTotalMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode) : 
            base(contextData, rootNode, queryTreeNode)
        {
        }

        protected override string Name => "GrandTotal";

        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var grandTotalOperator = (GrandTotalOperator)queryTreeNode;
            var grandTotals = grandTotalOperator.GrandTotalFields;
            var beforeData = dataStorage[grandTotalOperator.ChildOperand.Id];
            // A fresh empty list is stored first, so an empty input still leaves this node an
            // empty entry rather than none.
            dataStorage[grandTotalOperator.Id] = new List<IDictionary<string, object>>();

            if (!beforeData.Any())
            {
                return;
            }

            var firstRow = beforeData.First();

            var evaluator = new CalculatedFieldExpressionVisitor(beforeData, firstRow, contextData);

            foreach (var grandTotal in grandTotals)
            {
                // Each field gets its own visitor over its own limited row set, while firstRow
                // always comes from the full data.
                var limitedData = LimitRecordSetForCalculateTotalInPivotRow(grandTotal, beforeData);
                evaluator = new CalculatedFieldExpressionVisitor(limitedData, firstRow, contextData);

                string grandTotalExpression = string.Empty;
                if (grandTotal.GrandTotalExpression.IsNotNullAndEquals(TextConstants.GrandTotalAuto))
                {
                    grandTotalExpression = grandTotal.DefaultGrandTotalExpression;
                }
                else
                {
                    grandTotalExpression = grandTotal.GrandTotalExpression;
                }

                // A null or empty expression adds no alias key to any row.
                if (!string.IsNullOrEmpty(grandTotalExpression))
                {
                    var aliasKey = FieldUtil.GenerateGrandTotalAlias(grandTotal.FieldNameAlias);
                    var calculator = new GrandTotalFieldExpressionEvaluation(contextData,
                        this.contextData.AllSelectedFields, grandTotalExpression, contextData.AllSupportedFunctions);
                    var root = calculator.BuildTree();
                    root.Accept(evaluator);
                    // The value is looked up by the root's TokenId in the visitor's Context, so
                    // Accept must run before this lookup.
                    var calculatedValue = evaluator.Context[root.TokenId];

                    // The same value goes into every row, including rows left out of the limited
                    // set used to compute it.
                    foreach (var row in beforeData)
                    {
                        row[aliasKey] = calculatedValue;
                    }
                }
            }

            dataStorage[grandTotalOperator.Id] = beforeData;
        }
    }
}
