/*
 * Joins two operand texts as "(left expression right)", with the token's Expression placed between
 * them. It derives directly from OperatorTokenCommandGenerator, which supplies the visited left
 * and right texts.
 */
using MelsaLor.Framework.Models;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class OrOperatorTokenCommandGenerator : OperatorTokenCommandGenerator
    {
        public OrOperatorTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {

        }

        public override string GenerateCommand(Token token, string leftCommand, string rightCommand)
        {
            return string.Format("({0} {1} {2})", leftCommand, token.Expression, rightCommand);
        }
    }
}
