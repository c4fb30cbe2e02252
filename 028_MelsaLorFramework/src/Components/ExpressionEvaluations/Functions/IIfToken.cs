/*
 * Function token for IIF(condition, true value[, false value]). With Min 2 and Max 3, Validate
 * accepts two or three sub-trees, so the false branch may be left out. Accept passes this token to
 * the visitor's matching Visit overload.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("iif", 10, Description = "IIF (boolean_expression, true_expression, [false_expression])", Syntax = "IIF")]
    public class IIfToken : DatabaseFunctionToken
    {
        #region Constructors and Destructors

        public IIfToken()
        {
        }

        public IIfToken(string token)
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
