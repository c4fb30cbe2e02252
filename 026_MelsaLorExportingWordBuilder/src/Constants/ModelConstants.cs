/*
 * Names read from the grid style JSON: the four border sides plus the inner horizontal and
 * vertical lines, three border styles, two border colours and three alignments, along with a CSS
 * padding property name and the default run font.
 */
namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Names in the grid style JSON (border sides, border styles, alignments) and the default run font.
    /// </summary>
    public static class ModelConstants
    {
        public const string BorderTopTag = "top";
        public const string BorderBottomTag = "bottom";
        public const string BorderLeftTag = "left";
        public const string BorderRightTag = "right";
        public const string BorderHorizotalTag = "horizontal";
        public const string BorderVerticalTag = "vertical";
        public const string BorderSolidStyle = "solid";
        public const string BorderDashStyle = "dashed";
        public const string BorderDotStyle = "dotted";
        /// <summary>
        /// Colours are six-digit hex strings with a leading #.
        /// </summary>
        public const string BorderColorBlack = "#000000";
        public const string BorderColorWhite = "#FFFFFF";
        public const string LeftAlignment = "left";
        public const string CenterAlignment = "center";
        public const string RightAlignment = "right";
        public const string CssPaddingLeft = "padding-left";
        /// <summary>
        /// Same values as HtmlExportConstants.CalibriFont and FontSizeDefaultWord.
        /// </summary>
        public const string FontCalibri = "Calibri";
        public const string FontSize11 = "22";
    }
}
