/*
 * Keeps HTML element names as string constants for code that builds markup.
 */
namespace MelsaLor.Exporting.Html.Builder
{
    public static class HtmlTags
    {
        /// <summary>
        /// As const fields, these values are copied into calling assemblies at compile time, so
        /// changing one means rebuilding the code that uses it.
        /// </summary>
        public const string DivTagName = "div";

        public const string SpanTagName = "span";

        public const string ImgTagName = "img";

        /// <summary>
        /// ImgAltName and ImgSrcName are attributes of the img element, not element names.
        /// </summary>
        public const string ImgAltName = "alt";

        public const string ImgSrcName = "src";

        public const string SectionTagName = "section";

        /// <summary>
        /// This is the anchor element; it is not the HTML link element.
        /// </summary>
        public const string LinkTagName = "a";

        public const string IconTagName = "i";

        public const string LabelTagName = "label";

        public const string TableTagName = "table";

        public const string TbodyTagName = "tbody";

        public const string TrTagName = "tr";

        public const string TdTagName = "td";

        public const string ThTagName = "th";

        public const string TheadTagName = "thead";

        public const string TfootTagName = "tfoot";

        public const string BrTagName = "br";

        public const string BodyTagName = "body";

        public const string HeaderTagName = "header";

        public const string FooterTagName = "footer";

        /// <summary>
        /// Unlike its neighbours, this name lacks the TagName suffix.
        /// </summary>
        public const string Hr = "hr";
    }
}
