/*
 * Emits the LEN database function for a function token, with the argument taken from the
 * field-parameter subtree's generated text.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class LenTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        public LenTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {

        }

        public override string GenerateSelfCommand(Token token)
        {
            DatabaseFunctionToken length = (DatabaseFunctionToken)token;
            var subTrees = length.SubTrees;
            // The argument is read, not generated, so the field-parameter subtree's text must
            // already be in visitor.NodeData under its TokenId.
            var paramValue = visitor.NodeData[((Token)subTrees[ExpressionKey.FIELD_PARAMETER]).TokenId];
            return string.Format(CommonConstants.FUNCTION_FORMAT, DatabaseFunction.Len, paramValue);
        }
    }
}
