/*
 * AVG aggregate token: DISTINCT handling and argument splitting come from AggregateToken, and it
 * adds only TokenSign metadata and an Accept that calls the AvgToken overload of Visit.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign(FunctionExpressionKeyWord.Avg, 10, false, "", "", "", "", false,
        Description = "AVG (expression)",
        Syntax = "AVG")]
    public class AvgToken : AggregateToken
    {
        public AvgToken() { }

        public AvgToken(string token)
            : base(token)
        {
        }

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
