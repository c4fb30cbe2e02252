namespace Dashboard.Core.DTO
{
    /// <summary>
    /// Upload response body, read by TelteraPostFileAsync to return the file id.
    /// </summary>
    public class UploadFileResponseDTO
    {
        public string FileId { get; set; }
    }
}
