/*
 * Token for a closing parenthesis, whose text is always ")" whatever expression it is read from.
 */
using MelsaLor.Framework.Models;
using System.Collections.Generic;
using System.Data.Common;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
	[TokenSign(")", 10)]
	public class CloseToken : Token
	{
		public CloseToken() : base()
		{
			this.TokenString = ")";
		}

		/// <summary>
		/// Ignores the expression, index and function arguments; it only sets and returns ")".
		/// </summary>
		public override string AssignTokenFromExpression(char[] expression, int index, List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
		{
			return this.TokenString = ")";
		}

		/// <summary>
		/// Empty, so visitors get no call for this token.
		/// </summary>
		public override void Accept(ExpressionVisitor visitor) { }
	}
}
