/*
 * Aggregate token for MIN(expression). It keeps AggregateToken's parameter bounds and adds only
 * Accept, which passes the token to the visitor's matching Visit overload.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("min", 10, Description = "MIN (expression)", Syntax = "MIN")]
    public class MinToken : AggregateToken
    {
        #region Constructors and Destructors

        public MinToken()
        {
        }

        public MinToken(string token)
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
