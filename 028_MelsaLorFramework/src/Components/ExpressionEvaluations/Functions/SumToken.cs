/*
 * Aggregate token for SUM(expression). It keeps AggregateToken's parameter bounds and adds only
 * Accept, which passes the token to the visitor's matching Visit overload.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("sum", 10, Description = "SUM (expression)", Syntax = "SUM")]
    public class SumToken : AggregateToken
    {
        #region Constructors and Destructors

        public SumToken()
        {
        }

        public SumToken(string token)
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
