/*
 * DATEDIFF token whose datepart check and sub-tree building come from DateFunctionToken; it only
 * fixes the argument count and routes visitors to the DateDiffToken overload of Visit.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign(FunctionExpressionKeyWord.DateDiff, 10, false, "", "", "", "", false,
        Description = "DATEDIFF (datepart, startdate, enddate)",
        Syntax = "DATEDIFF")]
    public class DateDiffToken : DateFunctionToken
    {
        public DateDiffToken() { }

        public DateDiffToken(string token)
            : base(token)
        {
        }

        /// <summary>
        /// Minimum and maximum are both 3: datepart, start date and end date.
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
