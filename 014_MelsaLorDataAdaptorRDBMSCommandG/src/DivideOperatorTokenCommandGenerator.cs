/*
 * Declares no members beyond its constructor, so divide tokens are rendered by inherited
 * SymbolOperatorTokenCommandGenerator behaviour.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class DivideOperatorTokenCommandGenerator : SymbolOperatorTokenCommandGenerator
    {
        public DivideOperatorTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }
    }
}
