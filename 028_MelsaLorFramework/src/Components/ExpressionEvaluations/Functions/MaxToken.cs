/*
 * Aggregate token for MAX(expression). It keeps AggregateToken's parameter bounds and adds only
 * Accept, which passes the token to the visitor's matching Visit overload.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("max", 10, Description = "MAX (expression)", Syntax = "MAX")]
    public class MaxToken : AggregateToken
    {
        #region Constructors and Destructors

        public MaxToken()
        {
        }

        public MaxToken(string token)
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
