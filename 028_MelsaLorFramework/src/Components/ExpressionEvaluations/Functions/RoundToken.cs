/*
 * Function token for ROUND(expression, length[, function]). Min 2 and Max 3 let Validate accept
 * two or three sub-trees, so the third argument is optional. Accept passes the token to the
 * visitor's matching Visit overload.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("round", 10, Description = "ROUND (expression, length[, function])", Syntax = "ROUND")]
    public class RoundToken : DatabaseFunctionToken
    {
        #region Constructors and Destructors

        public RoundToken()
        {
        }

        public RoundToken(string token)
            : base(token)
        {
        }

        #endregion

        #region Public properties

        public override int MinOfParameter
        {
            get { return 2; }
        }

        public override int MaxOfParameter
        {
            get { return 3; }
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
