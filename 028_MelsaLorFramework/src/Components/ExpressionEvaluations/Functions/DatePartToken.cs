/*
 * DATEPART token whose datepart check and sub-tree building come from DateFunctionToken; it only
 * fixes the argument count and routes visitors to the DatePartToken overload of Visit.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign(FunctionExpressionKeyWord.DatePart, 10, false, "", "", "", "", false,
        Description = "DATEPART (datepart, date)",
        Syntax = "DATEPART")]
    public class DatePartToken : DateFunctionToken
    {
        public DatePartToken(){}

        public DatePartToken(string token) :
            base(token)
        {
        }

        /// <summary>
        /// Minimum and maximum are both 2: datepart and date.
        /// </summary>
        public override int MinOfParameter
        {
            get { return 2; }
        }

        public override int MaxOfParameter
        {
            get { return 2; }
        }

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
