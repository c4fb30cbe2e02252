using System.Collections.Generic;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// The function names that the flow keywords of an expression are rewritten to, most recent
    /// on top. Nothing pushes a name, so the empty name at the bottom leaves expressions as they are.
    /// </summary>
    public static class InfixExpressionBuilder
    {
        public static readonly Stack<string> functionStack = new Stack<string>(new[] { string.Empty });
    }
}
