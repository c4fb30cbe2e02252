namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Result from the MimeTypeDetector detection method
    /// </summary>
    public class MimeTypeResult
    {
        /// <summary>
        /// Gets or sets the mime type
        /// </summary>
        public string MimeType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the file contents have a valid mime type, or whether the file contents were not recognized and a mime type
        /// was resolved by looking up the file extension in the registry.
        /// </summary>
        public bool ValidFileContents
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the detected mime type is blacklisted. This if the mime type was not found in the whitelist
        /// of mime types
        /// </summary>
        public bool IsBlackListed
        {
            get;
            set;
        }

        /// <summary>
        /// Gets whether there is a mime type
        /// </summary>
        public bool HasMimeType
        {
            get
            {
                return !string.IsNullOrWhiteSpace(this.MimeType);
            }
        }

        /// <summary>
        /// Returns a string representation of the result
        /// </summary>
        /// <returns>A string representation</returns>
        public override string ToString()
        {
            return string.Format("{0} (Valid: {1}) (Blacklisted: {2})", this.MimeType, this.ValidFileContents, this.IsBlackListed);
        }
    }
}
