/*
 * Function token for ISNULL(check value, replacement). Min and Max are both 2, so Validate fails
 * any call without exactly two sub-trees. Accept passes this token to the visitor's matching Visit
 * overload.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("isnull", 10, Description = "ISNULL (check_expression, replacement_value)", Syntax = "ISNULL")]
    public class IsNullToken : DatabaseFunctionToken
    {
        #region Constructors and Destructors

        public IsNullToken()
        {
        }

        public IsNullToken(string token)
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
            get { return 2; }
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
