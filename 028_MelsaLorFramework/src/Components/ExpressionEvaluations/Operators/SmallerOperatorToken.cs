/*
 * Binary '<' token: the inherited symbol scan takes '<' with no spacing needed, Order is 10, and
 * Accept dispatches to Visit(SmallerOperatorToken).
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Operators
{
    [TokenSignAttribute("<", Description = "expression < expression", Syntax = "<")]
    public class SmallerOperatorToken : SymbolOperatorToken
    {
        public SmallerOperatorToken()
            : base("<")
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
