/*
 * Renders an IIf function token as an IIF call whose three arguments are the already generated
 * texts of its FirstSourceValue, SecondSourceValue and FalseValue sub-trees.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class IIfTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        #region Constructors
        public IIfTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {            
        }
        #endregion

        public override string GenerateSelfCommand(Token token)
        {
            var iiftoken = (DatabaseFunctionToken)token;
            var parameters = iiftoken.SubTrees;

            // Each lookup throws KeyNotFoundException if that child has not been visited yet.
            var firstOperand = visitor.NodeData[((Token)parameters["FirstSourceValue"]).TokenId];
            var secondOperand = visitor.NodeData[((Token)parameters["SecondSourceValue"]).TokenId];
            var thirdOperand = visitor.NodeData[((Token)parameters["FalseValue"]).TokenId];
            
            // The IIF name is written literally here instead of coming from DatabaseFunction. For
            // operand texts a > 1, 'y' and 'n', the result is IIF(a > 1, 'y', 'n').
            return string.Format("IIF({0}, {1}, {2})", firstOperand, secondOperand, thirdOperand);
        }        
    }
}
