/*
 * Evaluates the Round and GetDate function tokens of a calculated field, storing each result in
 * Context under the token's id.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using System;

namespace MelsaLor.Core.CalculatedFields
{
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor
    {
        public override void Visit(RoundToken roundToken)
        {
            var firstSubTree = (Token)roundToken.SubTrees[0];
            dynamic firstValue = Convert.ToDecimal(this.ExecuteSubTreOnDataSourceForSingleResult(firstSubTree));

            var secondSubTree = (Token)roundToken.SubTrees[1];
            dynamic secondValue = Convert.ToInt32(this.ExecuteSubTreOnDataSourceForSingleResult(secondSubTree));

            // Without a third argument this stays 0, so rounding defaults to banker's rounding.
            int decimals = 0;
            MidpointRounding roundType;
            if (roundToken.SubTrees.Count > 2)
            {
                var thirdSubTree = (Token)roundToken.SubTrees[2];
                decimals = Convert.ToInt32(this.ExecuteSubTreOnDataSourceForSingleResult(thirdSubTree));
            }

            // Any nonzero third argument selects away-from-zero; e.g. 2.5 to 0 digits gives 2 by
            // default but 3 with a third argument of 1.
            roundType = decimals == 0 ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero;

            // Decimal rounding accepts only 0 to 28 digits, otherwise Math.Round throws.
            Context[roundToken.TokenId] = Math.Round(firstValue, secondValue, roundType);
        }

        public override void Visit(GetDateToken getDateToken)
        {
            // Stores UTC time, not local time.
            Context[getDateToken.TokenId] = DateTime.UtcNow;
        }
    }
}
