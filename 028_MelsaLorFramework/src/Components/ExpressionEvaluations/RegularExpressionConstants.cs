namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// Patterns for field references in expressions: [connection].[category].[query source].[field],
    /// with one to four parts.
    /// </summary>
    public static class RegularExpressionConstants
    {
        // One part of a field reference, bracketed or bare; the block replacers rename part by part.
        private const string Part = @"\[[^\]]+\]|[^\s\.\[\]\(\),'""]+";

        public const string OnePartReplaceFieldTemplate = Part;
        public const string TwoPartReplaceFieldTemplate = Part;
        public const string ThreePartReplaceFieldTemplate = Part;

        // A field token at the start of the rest of a formula: up to four bracketed parts.
        public const string FieldTokenRegularExpression = @"^\s*(\[[^\]]+\]\s*\.\s*){0,3}\[[^\]]+\]";
    }
}
