/*
 * This abstract root for function generators stores the visitor so subclasses can read NodeData
 * and the other shared state. Each subclass must implement GenerateCommand itself.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public abstract class FunctionTokenCommandGenerator : IExpressionCommandGenerator
    {
        protected ExpressionCommandGeneratorVisitor visitor;

        public abstract string GenerateCommand(Token token);

        public FunctionTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
        {
            this.visitor = visitor;
        }
    }
}
