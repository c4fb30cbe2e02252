/*
 * Token for user-defined functions, with "[" as its TokenSign name. ValidateFunctionName returns
 * true, so no name check runs, and Validate wants one to three sub-trees.
 */
namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("[", 90)]
    public class UserDefinedToken : DatabaseFunctionToken
    {
        public UserDefinedToken()
        {
        }

        public override int MinOfParameter
        {
            get { return 1; }
        }

        public override int MaxOfParameter
        {
            get { return 3; }
        }

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }

        protected override bool ValidateFunctionName(char[] expression, int index)
        {
            return true;
        }
    }
}
