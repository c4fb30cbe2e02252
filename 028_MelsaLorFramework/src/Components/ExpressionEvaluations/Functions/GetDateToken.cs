/*
 * Function token for GETDATE, with no arguments allowed. Accept calls visitor.Visit(this), so
 * overload resolution picks the Visit overload best matching GetDateToken.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("getdate", 10, Description = "GETDATE ()", Syntax = "GETDATE")]
    public class GetDateToken : DatabaseFunctionToken
    {
        #region Constructors and Destructors

        public GetDateToken()
        {
        }

        public GetDateToken(string token)
            : base(token)
        {
        }

        #endregion

        #region Public properties

        public override int MinOfParameter
        {
            get { return 0; }
        }

        /// <summary>
        /// With Min also 0, Validate fails a GETDATE call that has any sub-tree.
        /// </summary>
        public override int MaxOfParameter
        {
            get { return 0; }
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
