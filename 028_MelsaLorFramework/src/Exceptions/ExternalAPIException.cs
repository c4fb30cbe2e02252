using System;

namespace MelsaLor.Framework.Exceptions
{
    /// <summary>
    /// Raised when an external API request fails its checks; carries the problems found.
    /// </summary>
    [Serializable]
    public class ExternalAPIException : TelteraException
    {
        public ExternalAPIException(ExternalAPIError externalAPIError) : base(string.Empty)
        {
            ExternalAPIError = externalAPIError;
        }

        public ExternalAPIError ExternalAPIError { get; private set; }
    }
}
