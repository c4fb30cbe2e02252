/*
 * Binary '<>' token: the inherited symbol scan takes both characters with no spacing needed, Order
 * is 10, and Accept dispatches to Visit(NotEqualOperatorToken).
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Operators
{
    [TokenSignAttribute("<>", Description = "expression <> expression", Syntax = "<>")]
    public class NotEqualOperatorToken : SymbolOperatorToken
    {
        public NotEqualOperatorToken()
            : base("<>")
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
