/*
 * Keyword AND token: OperatorToken matches "and" only when a space follows it, Order is 10, and
 * Accept dispatches to Visit(AndOperatorToken).
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Operators
{
    [TokenSignAttribute("and", Description = "boolean_expression AND boolean_expression", Syntax = "AND")]
    public class AndOperatorToken : OperatorToken
    {
        public AndOperatorToken()
            : base("and")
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
