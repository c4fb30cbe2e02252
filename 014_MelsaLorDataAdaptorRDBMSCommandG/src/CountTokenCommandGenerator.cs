/*
 * Renders a count aggregate entirely through AggregateFunctionTokenCommandGenerator, which takes
 * the SQL name from the token type's TokenSignAttribute and prefixes the distinct keyword when the
 * token asks for it.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class CountTokenCommandGenerator : AggregateFunctionTokenCommandGenerator
    {
        /// <summary>
        /// The CountTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public CountTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }
    }
}
