using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.Core
{
    /// <summary>
    /// The calculated tree that the running-field helpers share, and by which they are told apart.
    /// </summary>
    internal static class TokenHolder
    {
        public static readonly Token CurrentToken;
    }
}
