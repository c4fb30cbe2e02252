/*
 * Abstract base of the running-function tokens. It adds only constructors, so subclasses keep
 * FunctionToken's parameter bounds and parsing.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    public abstract class RunningFunctionToken : FunctionToken
    {
        #region Constructors and Destructors

        public RunningFunctionToken()
        {
        }

        public RunningFunctionToken(string token)
            : base(token)
        {
        }

        #endregion
    }
}
