/*
 * Declares no members beyond its constructor, so equality tokens are rendered by inherited
 * SymbolOperatorTokenCommandGenerator behaviour.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class EqualOperatorTokenCommandGenerator : SymbolOperatorTokenCommandGenerator
    {
        public EqualOperatorTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }
    }
}
