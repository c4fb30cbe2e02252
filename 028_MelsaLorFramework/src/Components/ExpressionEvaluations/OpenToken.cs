using System.Collections.Generic;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// OpenToken only groups tokens; it adds nothing to the tree and is not visited.
    /// </summary>
    [TokenSign("(")]
    public class OpenToken : Token
    {
        public OpenToken()
        {
            TokenString = "(";
        }
        /// <summary>
        /// Assign token from expression
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string AssignTokenFromExpression(char[] expression, int index, List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            // Always consumes exactly one character, whatever is at index.
            return TokenString = "(";
        }

        /// <summary>
        /// Accpet visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(ExpressionVisitor visitor)
        {
            //do nothing
        }
    }
}
