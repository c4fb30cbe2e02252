/*
 * Running-function token for RUNNINGSUM(column). It keeps FunctionToken's bounds of 0 to
 * unlimited, and Accept passes it to the visitor's matching Visit overload.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("runningsum", 10, Description = "RUNNINGSUM (column)", Syntax = "RUNNING SUM")]
    public class RunningSumToken : RunningFunctionToken
    {
        #region Constructors and Destructors

        public RunningSumToken()
        {
        }

        public RunningSumToken(string token)
            : base(token)
        {
        }

        #endregion

        #region Public methods

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }

        #endregion
    }
}
