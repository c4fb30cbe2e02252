/*
 * Base for binary operator generators. GenerateCommand visits the left operand and then the right,
 * reads the text each visit stored in visitor.NodeData, and passes both strings to the abstract
 * overload that subclasses implement to join them.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public abstract class OperatorTokenCommandGenerator : IExpressionCommandGenerator
    {
        protected ExpressionCommandGeneratorVisitor visitor;

        public OperatorTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
        {
            this.visitor = visitor;
        }

        public virtual string GenerateCommand(Token token)
        {
            OperatorToken operatorToken = (OperatorToken)token;

            // Each Accept has to run before its NodeData lookup, because the lookup reads what
            // that visit stored.
            operatorToken.LeftToken.Accept(visitor);
            // An operand that stored nothing contributes an empty string instead of causing a
            // failure.
            string leftCommand = visitor.NodeData.ContainsKey(operatorToken.LeftToken.TokenId) ? visitor.NodeData[operatorToken.LeftToken.TokenId] : string.Empty;
            operatorToken.RighToken.Accept(visitor);
            string rightCommand = visitor.NodeData.ContainsKey(operatorToken.RighToken.TokenId) ? visitor.NodeData[operatorToken.RighToken.TokenId] : string.Empty;

            string command = GenerateCommand(operatorToken, leftCommand, rightCommand);
            return command;
        }

        public abstract string GenerateCommand(Token token, string leftCommand, string rightCommand);
    }
}
