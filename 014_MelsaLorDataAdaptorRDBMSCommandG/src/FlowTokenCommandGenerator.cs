/*
 * This abstract base for control-flow generators such as IfTokenCommandGenerator adds nothing to
 * DatabaseFunctionTokenCommandGenerator except passing the visitor through.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public abstract class FlowTokenCommandGenerator:DatabaseFunctionTokenCommandGenerator
    {
        public FlowTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor):base(visitor)
        {
        }        
    }
}
