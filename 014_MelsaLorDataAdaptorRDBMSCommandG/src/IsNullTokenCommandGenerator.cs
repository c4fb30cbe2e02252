/*
 * Renders an IsNull token as the DatabaseFunction.IsNull function applied to the generated texts
 * of its SourceField and ReplacementValue children.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class IsNullTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        #region Constructors
        public IsNullTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }
        #endregion

        public override string GenerateSelfCommand(Token token)
        {
            var isNullToken = (DatabaseFunctionToken)token;
            var parameters = isNullToken.SubTrees;            
            var field= visitor.NodeData[((Token)parameters["SourceField"]).TokenId];            
            var replacement = visitor.NodeData[((Token)parameters["ReplacementValue"]).TokenId];
            // For field text F and replacement 0, the output is the IsNull keyword followed by (F,
            // 0). If either child is missing from NodeData, the lookup throws
            // KeyNotFoundException.
            return string.Format("{0}({1}, {2})", DatabaseFunction.IsNull, field, replacement);
        }       
    }
}
