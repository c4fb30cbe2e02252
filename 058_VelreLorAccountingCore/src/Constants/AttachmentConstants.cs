/*
 * Names the metadata property keys for attachments, most prefixed "sys-" but filename and
 * description bare. As const values they are compiled into callers, so a change needs those
 * callers rebuilt.
 */
namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Constants for attachment metadata properties
    /// </summary>
    public static class AttachmentConstants
    {
        public const string OriginalFileName = "sys-originalfilename";
        public const string MediaType = "sys-mediatype";
        public const string FileExtension = "sys-fileextension";
        public const string Thumbnail = "sys-thumbnail";
        public const string FileName = "filename";
        public const string Description = "description";
        public const string FileSize = "sys-filesize";
    }
}
