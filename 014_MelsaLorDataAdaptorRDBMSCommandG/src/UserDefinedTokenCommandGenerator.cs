/*
 * Emits a call to a user-defined function. The name, qualified by its query-source category, is
 * parsed from the token string. The arguments are the already generated texts of every subtree, in
 * the order SubTrees yields them, joined with commas.
 */
using System;
using System.Linq;
using System.Text;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Models;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using MelsaLor.Framework.Constants;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class UserDefinedTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        public UserDefinedTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {

        }

        public override string GenerateSelfCommand(Token token)
        {
            DatabaseFunctionToken function = (DatabaseFunctionToken)token;
            var subTrees = function.SubTrees;
            string prefix = string.Empty;
            UserDefinedFunction tokenToFunction = ExpressionParser.GetFunctionName(token.TokenString);
            // When the parsed name is blank, prefix stays empty and the function format receives
            // an empty name.
            if (!string.IsNullOrWhiteSpace(tokenToFunction.Name))
            {
                // The category name qualifies the function name, giving "[Category].[Name]".
                prefix = string.Format("[{0}].[{1}]", tokenToFunction.QuerySourceCategoryName, tokenToFunction.Name);
            }

            StringBuilder paramsList = new StringBuilder();
            // Each subtree's text must already be in visitor.NodeData, because it is looked up by
            // TokenId rather than generated here.
            foreach (System.Collections.DictionaryEntry kvp in subTrees)
            {
                Guid paramTokenId = ((Token)kvp.Value).TokenId;
                string paramValue = visitor.NodeData[paramTokenId];
                paramsList.Append(paramValue).Append(", ");
            }

            // TrimEnd drops the final separator, so "A, B, " becomes "A, B". It also strips any
            // commas or spaces at the end of the last argument's own text, and a token with no
            // subtrees gets an empty argument list.
            return string.Format(CommonConstants.FUNCTION_FORMAT, prefix, paramsList.ToString().TrimEnd(' ', ','));
        }
    }
}
