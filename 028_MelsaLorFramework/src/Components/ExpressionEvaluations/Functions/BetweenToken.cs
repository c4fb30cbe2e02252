/*
 * BETWEEN token whose only own logic is InRange, fixed at true; construction, parsing and visitor
 * dispatch are left to RangeToken, as no Accept override is declared here.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    using MelsaLor.Framework.Constants;

    [TokenSign(FunctionExpressionKeyWord.Between, 10, false, "", "", "", "", false,
        Description = "BETWEEN (test_expression, begin_expression, end_expression)",
        Syntax = "BETWEEN")]
    public class BetweenToken : RangeToken
    {
        public BetweenToken() { }

        public BetweenToken(string token)
            : base(token)
        {
        }

        public override bool InRange
        {
            get { return true; }
        }
    }
}
