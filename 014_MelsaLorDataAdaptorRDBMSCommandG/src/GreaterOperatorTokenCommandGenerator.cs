/*
 * This greater-than generator has no behaviour of its own; SymbolOperatorTokenCommandGenerator
 * produces all of its text.
 */
namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class GreaterOperatorTokenCommandGenerator : SymbolOperatorTokenCommandGenerator
    {
        public GreaterOperatorTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }
    }
}
