/*
 * Range token for NOTBETWEEN(value, from, to). It keeps RangeToken's three-argument bounds and its
 * Accept, and answers false for the InRange flag RangeToken requires.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("notbetween", 10, Description = "NOTBETWEEN (test_expression, begin_expression, end_expression)", Syntax = "NOTBETWEEN")]
    public class NotBetweenToken : RangeToken
    {
        #region Constructors and Destructors

        public NotBetweenToken()
        {
        }

        public NotBetweenToken(string token)
            : base(token)
        {
        }

        #endregion

        #region Public properties

        public override bool InRange
        {
            get { return false; }
        }

        #endregion
    }
}
