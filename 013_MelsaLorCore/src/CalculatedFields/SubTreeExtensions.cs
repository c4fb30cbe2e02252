using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.Core.CalculatedFields
{
    /// <summary>
    /// A function token's sub-trees are held as objects; these give them back as tokens, or null
    /// when the slot is empty.
    /// </summary>
    internal static class SubTreeExtensions
    {
        public static Token SequenceToken(this object subTree)
        {
            return subTree as Token;
        }

        public static Token ToSingleResultToken(this object subTree)
        {
            return subTree as Token;
        }
    }
}
