/*
 * Base for symbol operators such as +, >= and <>: the token text is the subclass's
 * TokenSignAttribute Name, with no check on neighbouring characters, so "a+b" needs no spaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Operators
{
    public abstract class SymbolOperatorToken : OperatorToken
    {
        public SymbolOperatorToken(string token)
            : base(token)
        {
        }

        public override int Order
        {
            get { return 10; }
        }

        /// <summary>
        /// Assign this token from Tokens string
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="index"></param>
        public override string AssignTokenFromExpression(char[] expression, int index, List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            // Every subclass must carry TokenSignAttribute; without it GetCustomAttribute returns
            // null and reading Name throws NullReferenceException.
            TokenString = ((TokenSignAttribute)Attribute.GetCustomAttribute(GetType(), typeof(TokenSignAttribute))).Name;
            return TokenString;
        }
    }
}
