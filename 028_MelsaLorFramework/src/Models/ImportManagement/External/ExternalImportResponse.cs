namespace MelsaLor.Framework.Models.ImportManagement.External
{
    /// <summary>
    /// Result for one file in an external import.
    /// </summary>
    public class ExternalImportResponse
    {
        public ExternalImportResponse() { }
        /// <summary>
        /// External file ID (1st version)
        /// </summary>
        public string FileId { get; set; }

        /// <summary>
        /// true or false, depends on if the file is imported successfully.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// if something wrong, the error message
        /// </summary>
        public string Message { get; set; }
    }
}
