/*
 * Double-bracket delimiters that open and close an escaped field name, e.g. [[Order.Quantity]].
 */
namespace MelsaLor.Framework.Constants
{
    public static class DatabaseEscape
    {
        public const string FieldEscapeStart = "[[";
        public const string FieldEscpaseEnd = "]]";
    }
}
