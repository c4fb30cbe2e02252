/*
 * COUNT aggregate token: DISTINCT handling and argument splitting come from AggregateToken, and it
 * adds only TokenSign metadata and an Accept that calls the CountToken overload of Visit.
 */
using System.Linq;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign(FunctionExpressionKeyWord.Count, 10, false, "", "", "", "", false,
        Description = "COUNT (expression)",
        Syntax = "COUNT")]
    public class CountToken : AggregateToken
    {
        public CountToken() { }

        public CountToken(string token)
            : base(token)
        {
        }

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
