/*
 * Emits the GetDate text of DatabaseFunction as the whole command. The token is not inspected, so
 * no child text needs to be in NodeData and the output is the same for every token.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class GetDateTokenCommandGenerator :DatabaseFunctionTokenCommandGenerator
    {        
        #region Constructors
        public GetDateTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }
        #endregion
       
        public override string GenerateSelfCommand(Token token)
        {
            return string.Format("{0}", DatabaseFunction.GetDate);
        }
    }
}
