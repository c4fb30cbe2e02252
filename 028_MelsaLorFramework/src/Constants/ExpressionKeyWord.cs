namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Keys of a function token's sub-trees, and the characters the flow tokens read. Sub-trees are
    /// keyed by their parameter's position, so the named keys are positions too.
    /// </summary>
    public static class ExpressionKeyWord
    {
        public const string IndexParameter = "{0}";
        public const string Function = "0";
        public const string ValueKey = "1";
        public const string StyleKey = "2";
        public const char EndKeyword = ' ';
        public const char SpaceSeparator = ' ';
    }
}
