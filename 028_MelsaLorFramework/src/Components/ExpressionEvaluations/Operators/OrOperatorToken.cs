/*
 * Keyword OR token: OperatorToken matches "or" only when a space follows it, Order is 10, and
 * Accept dispatches to Visit(OrOperatorToken).
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Operators
{
    [TokenSignAttribute("or", Description = "boolean_expression OR boolean_expression", Syntax = "OR")]
    public class OrOperatorToken : OperatorToken
    {
        public OrOperatorToken()
            : base("or")
        {
        }

        public override int Order
        {
            get { return 10; }
        }

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
