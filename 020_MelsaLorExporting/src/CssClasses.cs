/*
 * String constants naming CSS classes, with camel-case and hyphenated spellings of the vertical
 * and horizontal rule classes.
 */
namespace MelsaLor.Exporting
{
    public static class CssClasses
    {
        public const string VerticalRule = "verticalRule";
        public const string Vertical_Rule = "vertical-rule";
        public const string HorizontalRule = "horizontalRule";
        public const string Horizontal_Rule = "horizontal-rule";
        public const string HeaderGroup = "header-group";
    }
}
