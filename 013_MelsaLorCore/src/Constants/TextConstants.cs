namespace MelsaLor.Core
{
    /// <summary>
    /// Texts the result jobs read and write: the grand-total expression that stands for the
    /// field's default one, and the data URI an image cell becomes ({0} its base64 text).
    /// </summary>
    internal static class TextConstants
    {
        public const string GrandTotalAuto = "Auto";
        public const string ImageDataFormat = "data:image/png;base64,{0}";
    }
}
