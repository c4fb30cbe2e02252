/*
 * Function token for LEN(expression). It keeps the parameter bounds it inherits and adds only
 * Accept, which passes the token to the visitor's matching Visit overload.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("len", 10, Description = "LEN (expression)", Syntax = "LEN")]
    public class LenToken : DatabaseFunctionToken
    {
        #region Constructors and Destructors

        public LenToken()
        {
        }

        public LenToken(string token)
            : base(token)
        {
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
