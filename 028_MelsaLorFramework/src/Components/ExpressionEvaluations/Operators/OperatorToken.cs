/*
 * Base for keyword operators such as AND and OR: the keyword comes from the subclass's
 * TokenSignAttribute Name and is accepted only when a space follows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Operators
{
    public abstract class OperatorToken : BinaryToken
    {
        public OperatorToken(string token)
            : base(token)
        {
        }

        public abstract int Order { get; }
        /// <summary>
        ///  Assign this token from Tokens string
        /// </summary>
        /// <param name="expressions"></param>
        /// <param name="index"></param>
        public override string AssignTokenFromExpression(char[] expression, int index, List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            string operatorTemp = ((TokenSignAttribute)Attribute.GetCustomAttribute(GetType(), typeof(TokenSignAttribute))).Name;
            // For "and x" at index 0, the keyword has length 3 and expression[3] is a space, so it
            // matches, while "andx" returns empty. A character must follow the keyword, or the
            // indexer throws.
            if (expression[index + operatorTemp.Length] != ' ')
                return string.Empty;
            
            TokenString = operatorTemp;
            return TokenString;
        }
    }
}
