/*
 * Separator styles as strings equal to their member names: comma, line or multi-level, each with a
 * variant that adds a label.
 */
namespace MelsaLor.Framework.Constants
{
    public static class SeparatorStyle
    {
        public const string Comma = "Comma";
        public const string CommaWithLabel = "CommaWithLabel";
        public const string Line = "Line";
        public const string LineWithLabel = "LineWithLabel";
        public const string MultiLevel = "MultiLevel";
        public const string MultiLevelWithLabel = "MultiLevelWithLabel";
    }
}
