/*
 * LPAD token taking exactly three arguments: expression, length and padding. Its TokenSign marks
 * it Hidden, parsing is inherited, and Accept routes visitors to the LpadToken overload of Visit.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign(FunctionExpressionKeyWord.Lpad, 10, false, "", "", "", "", false,
        Hidden = true,
        Description = "LPAD (expression, length, padding)",
        Syntax = "LPAD")]
    public class LpadToken : DatabaseFunctionToken
    {
        public LpadToken() { }

        public LpadToken(string token)
            : base(token)
        {
        }

        /// <summary>
        /// Minimum equals maximum, so no argument is optional.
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
