/*
 * Control type names as lower camel-case strings, from "text" and "dateTime" to "pageNumber". They
 * differ in case from the member names, so exact string matching must use this casing.
 */
namespace MelsaLor.Framework.Constants
{
    public static class ControlType
    {
        public const string Text = "text";

        public const string DateTime = "dateTime";

        public const string Image = "image";

        public const string HorizontalRule = "horizontalRule";

        public const string ThinHorizontalRule = "thinHorizontalRule";

        public const string VerticalRule = "verticalRule";

        public const string PageNumber = "pageNumber";
    }
}
