namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Error messages of the Word image helpers.
    /// </summary>
    public static class ResourceConstants
    {
        public const string NotImplementImageFormat = "The image format is not given or not supported.";
    }
}
