/*
 * This greater-or-equal generator has no behaviour of its own; SymbolOperatorTokenCommandGenerator
 * produces all of its text.
 */
namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class GreaterOrEqualOperatorTokenCommandGenerator : SymbolOperatorTokenCommandGenerator
    {
        public GreaterOrEqualOperatorTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }
    }
}
