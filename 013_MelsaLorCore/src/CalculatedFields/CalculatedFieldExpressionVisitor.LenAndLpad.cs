/*
 * Evaluates the length and left-pad functions for calculated fields. Each Visit resolves its
 * parameter subtrees against the data source to single values and stores the result in Context
 * under the token's id.
 */
using System;

using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.Core.CalculatedFields {
    public partial class CalculatedFieldExpressionVisitor : ExpressionVisitor {
        public override void Visit(LenToken lengthToken) {
            Token strToken = lengthToken.SubTrees[Param.STR].ToSingleResultToken();
            object str = ExecuteSubTreOnDataSourceForSingleResult(strToken);
            // A null value counts as length 0; anything else is measured by its string form.
            Context[lengthToken.TokenId] = (str != null) ? str.ToString().Length : 0;
        }
        public override void Visit(LpadToken lpadToken) {
            Token strToken = lpadToken.SubTrees[Param.STR].ToSingleResultToken();
            string str = Convert.ToString(ExecuteSubTreOnDataSourceForSingleResult(strToken));
            Token lengthToken = lpadToken.SubTrees[Param.LENGTH].ToSingleResultToken();
            int length = Convert.ToInt32(ExecuteSubTreOnDataSourceForSingleResult(lengthToken));
            Token padStringToken = lpadToken.SubTrees[Param.PAD_STRING].ToSingleResultToken();
            string padString = Convert.ToString(ExecuteSubTreOnDataSourceForSingleResult(padStringToken));
            var result = string.Concat(new string(padString[0], length), str);
            // Keeps only the last length characters. With "42", length 5 and pad "0", "0000042"
            // becomes "00042", and a longer "abcdef" with length 3 becomes "def".
            Context[lpadToken.TokenId] = result.Substring(result.Length > length ? result.Length - length : 0);
        }
    }
}
