/*
 * Declares no members beyond a constructor that passes the visitor on, so all command generation
 * comes from AggregateFunctionTokenCommandGenerator.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Constants;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class SumTokenCommandGenerator : AggregateFunctionTokenCommandGenerator
    {
        public SumTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {

        }
    }
}
