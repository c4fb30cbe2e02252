/*
 * Adds only a constructor, keeping SymbolOperatorTokenCommandGenerator's "(left expression right)"
 * output with the operator text taken from the token.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class SubtractOperatorTokenCommandGenerator : SymbolOperatorTokenCommandGenerator
    {
        public SubtractOperatorTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {

        }
    }
}
