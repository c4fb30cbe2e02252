/*
 * Part of the calculated-field expression visitor: each Visit here computes one token's result and
 * stores it in Context under that token's TokenId. The running average and running count evaluate
 * the "@variableToken" subtree once for each row from RowsUpToCurrentRow and skip null results.
 * Date formatting rewrites its token as a date-part expression, visits it, then copies that
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.Core.CalculatedFields
{
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor
    {
        public override void Visit(RunningAvgToken runningAvgToken)
        {
            var rows = RowsUpToCurrentRow();
            var values = new List<decimal>();

            dynamic value;

            foreach (var row in rows)
            {
                // Rows whose subtree yields null are left out, so values 2, null and 4 give an
                // average of 3, not 2.
                value = ExecuteSubTreForRecord(runningAvgToken.SubTrees["@variableToken"].GetToken(), row);
                if (value != null)
                {
                    values.Add(value);
                }
            }

            if (!values.Any())
            {
                // With no non-null values the result is null rather than zero.
                Context[runningAvgToken.TokenId] = null;
            }
            else
            {
                Context[runningAvgToken.TokenId] = values.Select(p => p).DefaultIfEmpty(0).Average();
            }
        }

        public override void Visit(RunningCountToken runningCountToken)
        {
            var rows = RowsUpToCurrentRow();
            dynamic value = ExecuteSubTreForRecord(runningCountToken.SubTrees["@variableToken"].GetToken(), CurrentRow);

            var count = 0;

            foreach (var row in rows)
            {
                var currentValue = ExecuteSubTreForRecord(runningCountToken.SubTrees["@variableToken"].GetToken(), row);

                if (currentValue != null)
                {
                    count++;
                }
            }

            // The count covers only non-null results, so it is zero when every row yields null.
            Context[runningCountToken.TokenId] = count;
        }

        public override void Visit(UserDefinedToken userDefinedToken)
        {
        }

        public override void Visit(MappingToken mappingToken)
        {
        }

        public override void Visit(DateFormatToken dateFormatToken)
        {
            var valueDateTimeToken = dateFormatToken.ToDatePartExpression("P1", "P2", "");
            // Accept must run first so that Context holds the date-part result read on the next
            // line.
            valueDateTimeToken.Accept(this);

            Context[dateFormatToken.TokenId] = Context[valueDateTimeToken.TokenId];
        }
    }
}
