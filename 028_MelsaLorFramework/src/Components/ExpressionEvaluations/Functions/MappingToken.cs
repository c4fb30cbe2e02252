/*
 * Function token with an empty TokenSign name. ValidateFunctionName returns true, so
 * AssignTokenFromExpression skips the name and '(' checks and reads from index onward. Validate
 * wants one to three sub-trees.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("", 9)]
    public class MappingToken : DatabaseFunctionToken
    {
        #region Constructors and Destructors

        public MappingToken()
        {
        }

        #endregion

        #region Public methods

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }

        #endregion

        #region Constants

        public override int MinOfParameter
        {
            get { return 1; }
        }

        public override int MaxOfParameter
        {
            get { return 3; }
        }

        #endregion

        #region Methods

        protected override bool ValidateFunctionName(char[] expression, int index)
        {
            return true;
        }

        #endregion
    }
}
