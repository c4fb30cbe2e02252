using MelsaLor.Framework.Constants;

namespace MelsaLor.Core
{
    /// <summary>
    /// A bracketed field name in an expression, and the group that holds it.
    /// </summary>
    internal static class RegexFormat
    {
        public const string TELTERA_FIELD = ExpressionPattern.OneBlock;
        public const string TELTERA_FIELD_GROUP_NAME = ExpressionPattern.LastMatch;
    }
}
