namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Text alignments of an export cell, as CSS text-align values.
    /// </summary>
    public static class TextAlignment
    {
        public const string Left = StyleConstants.Left;
        public const string Center = StyleConstants.Center;
        public const string Right = StyleConstants.Right;
    }
}
