/*
 * Running-function token for RUNNINGCOUNT(column). It keeps FunctionToken's bounds of 0 to
 * unlimited, and Accept passes it to the visitor's matching Visit overload.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("runningcount", 10, Description = "RUNNINGCOUNT (column)", Syntax = "RUNNING COUNT")]
    public class RunningCountToken : RunningFunctionToken
    {
        #region Constructors and Destructors

        public RunningCountToken()
        {
        }

        public RunningCountToken(string token)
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
