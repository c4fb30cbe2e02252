namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Limits of the external API.
    /// </summary>
    public static class ExternalConstants
    {
        /// <summary>
        /// The most files one external upload request may hold (no setting names the limit; the value is a guess).
        /// </summary>
        public const int MaxFilesUploadedInOneTime = 10;
    }
}
