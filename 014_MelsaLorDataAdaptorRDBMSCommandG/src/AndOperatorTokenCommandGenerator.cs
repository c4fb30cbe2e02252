/*
 * Renders a logical AND by joining the already generated left and right operand commands around
 * the token's own expression text, with single spaces between them.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class AndOperatorTokenCommandGenerator : OperatorTokenCommandGenerator
    {
        /// <summary>
        /// The AndOperatorTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public AndOperatorTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        public override string GenerateCommand(Token token, string leftCommand, string rightCommand)
        {
            // If Expression is "AND", left "a = 1" and right "b = 2" give "a = 1 AND b = 2"; no
            // parentheses are added.
            return string.Format(@"{0} {1} {2}", leftCommand, token.Expression, rightCommand);
        }
    }
}
