/*
 * Running-function token for RUNNINGAVG(column). It keeps FunctionToken's bounds of 0 to
 * unlimited, and Accept passes it to the visitor's matching Visit overload.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("runningavg", 10, Description = "RUNNINGAVG (column)", Syntax = "RUNNING AVG")]
    public class RunningAvgToken : RunningFunctionToken
    {
        #region Constructors and Destructors

        public RunningAvgToken()
        {
        }

        public RunningAvgToken(string token)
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
