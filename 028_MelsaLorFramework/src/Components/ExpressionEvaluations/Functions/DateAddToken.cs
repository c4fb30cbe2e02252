/*
 * DATEADD token whose datepart check and sub-tree building come from DateFunctionToken; it only
 * fixes the argument count and routes visitors to the DateAddToken overload of Visit.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign(FunctionExpressionKeyWord.DateAdd, 10, false, "", "", "", "", false,
        Description = "DATEADD (datepart, number, expression)",
        Syntax = "DATEADD")]
    public class DateAddToken : DateFunctionToken
    {
        public DateAddToken() { }

        public DateAddToken(string token)
            : base(token)
        {
        }

        /// <summary>
        /// Minimum and maximum are both 3: datepart, number and expression.
        /// </summary>
        public override int MinOfParameter
        {
            get { return 3; }
        }

        public override int MaxOfParameter
        {
            get { return 3; }
        }

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
