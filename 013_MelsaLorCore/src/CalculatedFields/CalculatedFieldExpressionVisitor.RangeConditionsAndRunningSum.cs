/*
 * Evaluates the RANGE, IF, CASEWHEN and RUNNING SUM calculated-field functions for this visitor.
 * Each Visit reads its token's subtrees by fixed position constants and evaluates them through the
 * ExecuteSubTre helpers. It then writes one result into the shared Context under the token's
 * TokenId.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Enums;
using MelsaLor.Resource;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;

namespace MelsaLor.Core.CalculatedFields
{
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor
    {
        #region Functions

        /// <summary>
        /// Evaluates the value, lower-bound and upper-bound subtrees, each to a single result, then
        /// stores a boolean for the token.
        /// </summary>
        public override void Visit(RangeToken rangeToken)
        {
            var firstToken = rangeToken.SubTrees[RangeToken.EvaluateExpressionPosition].SequenceToken();
            var firstTokenValue = ExecuteSubTreOnDataSourceForSingleResult(firstToken);

            var secondToken = rangeToken.SubTrees[RangeToken.FromValuePosition].SequenceToken();
            var secondTokenValue = ExecuteSubTreOnDataSourceForSingleResult(secondToken);

            var thirdToken = rangeToken.SubTrees[RangeToken.ToValuePosition].SequenceToken();
            var thirdTokenValue = ExecuteSubTreOnDataSourceForSingleResult(thirdToken);

            var inRange = true;
            // An empty or inverted range (lower bound greater than or equal to the upper bound)
            // gives false before the value is examined; for example, bounds 5 and 5 always give
            // false.
            var inAfterValuesCondition = Compare(secondTokenValue, thirdTokenValue, new Func<object, object, bool>((x, y) => Comparer.IsGreaterThanOrEquals(x, y)));
            if (inAfterValuesCondition)
            {
                Context[rangeToken.TokenId] = false;
                return;
            }

            var inBeforeValuesCondition = Compare(firstTokenValue, secondTokenValue, new Func<object, object, bool>((x, y) => rangeToken.InRange ? Comparer.IsLessThan(x, y) : Comparer.IsLessThanOrEquals(x, y)));
            // This early false exit applies whatever the InRange flag; with InRange set, a value
            // equal to the lower bound is still in range.
            if (inBeforeValuesCondition)
            {
                Context[rangeToken.TokenId] = false;
                return;
            }

            // Despite its name, this holds whether the value lies above the upper bound; the
            // InRange flag then decides how it is used.
            inRange = Compare(firstTokenValue, thirdTokenValue, new Func<object, object, bool>((x, y) => Comparer.IsGreaterThan(x, y)));
            // With InRange set, the upper bound is inclusive: value 10 with bounds 1 and 10 passes
            // both earlier checks, 10 > 10 is false, so the stored result is true.
            if (rangeToken.InRange)
            {
                Context[rangeToken.TokenId] = !inRange;
                return;
            }

            // With InRange cleared, the stored result is value > upper bound, after the earlier
            // check has already required value > lower bound.
            Context[rangeToken.TokenId] = inRange;

        }

        public override void Visit(DatabaseFunctionToken singleColumnFunctionToken)
        {
        }

        //IF (<condition>, <expression>, <expression>)
        public override void Visit(IfToken ifToken)
        {

            // The condition, true-path and false-path subtrees are handed to EvaluateIfToken, and
            // whatever value it returns is stored for the token.
            var resultValue = EvaluateIfToken(ifToken.SubTrees[IfToken.ConditionPositionSubTree].SequenceToken()
            , ifToken.SubTrees[IfToken.TruePathPositionSubTree].SequenceToken()
            , ifToken.SubTrees[IfToken.FalsePathPositionSubTree].SequenceToken());

            Context[ifToken.TokenId] = resultValue;
        }

        //CASEWHEN
        //CASEWHEN (<condition> , <expression> [, [, <condition n+1> , <expression n+1>] [, <else-result-expression> ] ] )
        //CASEWHEN(<input expression>, <when expression> , <expression> [, [, <when expression n+1> , <expression n+1>] [, <else-result-expression>]])

        public override void Visit(CaseWhenToken caseWhenToken)
        {
            // Get Input expression
            var teamConditionalToken = caseWhenToken.SubTrees[CaseWhenToken.InputExpressionPositionSubTreeToken].SequenceToken();
            // Defaulting to true supports the first CASEWHEN form: with no input expression, each
            // condition's result is compared against boolean true.
            object teamItemAlternativeValue = true;
            // Check if using the second method
            if (teamConditionalToken != null)
            {
                // Get teamConditionalValue
                teamItemAlternativeValue = ExecuteSubTreOnDataSourceForSingleResult(teamConditionalToken);
            }

            // Walks the condition subtrees in steps of ConditionPairRatio and stops before the
            // trailing ElseCondition subtrees, so the else expression is never read as a
            // condition; the first match wins.
            for (int conditionIndex = CaseWhenToken.FirstConditonSubTreeTokenPosition; conditionIndex < caseWhenToken.SubTrees.Count - CaseWhenToken.ElseCondition; conditionIndex = conditionIndex + CaseWhenToken.ConditionPairRatio)
            {
                // Get CONDITION of IF-THEN
                var ifConditionValue = ExecuteSubTreOnDataSourceForSingleResult(caseWhenToken.SubTrees[conditionIndex].SequenceToken());
                // Check if outcome of IF is valid
                var itemCondition = object.Equals(teamItemAlternativeValue, ifConditionValue);

                // object.Equals on boxed values also compares their types, so a condition yielding
                // int 1 does not match an input of decimal 1.
                if (itemCondition)
                {
                    // Get THEN
                    var item = ExecuteSubTreOnDataSourceForSingleResult(caseWhenToken.SubTrees[conditionIndex + CaseWhenToken.ConditionToResultDistance].SequenceToken());
                    Context[caseWhenToken.TokenId] = item;
                    return;
                }
            }
            // If never found then use ELSE - last position
            var itemChosen = ExecuteSubTreOnDataSourceForSingleResult(caseWhenToken.SubTrees[caseWhenToken.SubTrees.Count - CaseWhenToken.ElseCondition].SequenceToken());
            // Reached only when no condition matched, so the result comes from the subtree at
            // index Count - ElseCondition.
            Context[caseWhenToken.TokenId] = itemChosen;
        }


        #region Aggregate Functions

        public override void Visit(RunningSumToken runningSumToken)
        {
            // Sums the column expression over every row from the start up to the current one,
            // evaluating it against each record rather than only the current row.
            var records = this.RowsUpToCurrentRow();
            var values = new List<decimal>();

            foreach (var item in records)
            {
                var value = ExecuteSubTreForRecord(runningSumToken.SubTrees[ExpressionConstants.RunningSumToken.ColumnName].SequenceToken(), item);
                if (value != null)
                {
                    // The unboxing cast requires each non-null value to be a boxed decimal; any
                    // other numeric type throws InvalidCastException.
                    values.Add((decimal)value);
                }
            }

            // Nulls are skipped, so rows 2, null, 3 sum to 5; if there are no rows or every value
            // is null, the result is null rather than zero.
            if (!values.Any())
            {
                Context[runningSumToken.TokenId] = null;
                return;
            }

            Context[runningSumToken.TokenId] = values.Sum((x) => x);
        }
        #endregion
        #endregion
    }
}
