/*
 * DISTINCT token that takes exactly one argument, which its Description allows as DISTINCT
 * (column) or DISTINCT column. Parsing is inherited, and the class only sets the argument count
 * and routes visitors to the DistinctToken overload of Visit.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using System.Linq;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign(FunctionExpressionKeyWord.Distinct, 10, false, "", "", "", "", false,
        Description = "DISTINCT (column) or DISTINCT column",
        Syntax = "DISTINCT")]
    public class DistinctToken : DatabaseFunctionToken
    {
        public DistinctToken() { }

        public DistinctToken(string token)
            : base(token)
        {
        }

        public override int MinOfParameter
        {
            get { return 1; }
        }

        public override int MaxOfParameter
        {
            get { return 1; }
        }

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
