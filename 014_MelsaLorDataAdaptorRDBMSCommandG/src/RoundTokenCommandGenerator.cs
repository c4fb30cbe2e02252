/*
 * Emits the ROUND database function with two arguments: the generated text of the field-parameter
 * subtree and of the second-parameter subtree, both read from visitor.NodeData by TokenId.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using MelsaLor.Framework.Constants;
using System.Collections.Specialized;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class RoundTokenCommandGenerator: DatabaseFunctionTokenCommandGenerator
    {
        public RoundTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {

        }

        public override string GenerateSelfCommand(Token token)
        {
            DatabaseFunctionToken round = (DatabaseFunctionToken)token;
            OrderedDictionary subTrees = round.SubTrees;
            // Both subtrees must be present in SubTrees and must have been visited before this
            // call, because their texts are only read here.
            string firstParamValue = visitor.NodeData[((Token)subTrees[ExpressionKey.FIELD_PARAMETER]).TokenId];
            string secondParamValue = visitor.NodeData[((Token)subTrees[ExpressionKey.SECOND_PARAMETER]).TokenId];
            return string.Format(CommonConstants.ROUND_FUNCTION_FORMAT, DatabaseFunction.Round, firstParamValue, secondParamValue);
        }
    }
}
