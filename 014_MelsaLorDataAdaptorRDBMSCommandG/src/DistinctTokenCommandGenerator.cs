/*
 * Emits the DISTINCT database function for a function token, taking its single argument from text
 * already generated for the token's field-parameter subtree.
 */
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Constants;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class DistinctTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        public DistinctTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {

        }

        public override string GenerateSelfCommand(Token token)
        {
            DatabaseFunctionToken distinct = (DatabaseFunctionToken)token;
            var subTrees = distinct.SubTrees;
            // This line reads the argument rather than generating it, so the subtree must have
            // been visited first and its text stored in visitor.NodeData under its TokenId.
            var paramValue = visitor.NodeData[((Token)subTrees[ExpressionKey.FIELD_PARAMETER]).TokenId];
            return string.Format(CommonConstants.FUNCTION_FORMAT, DatabaseFunction.Distinct, paramValue);
        }
    }
}
