using MelsaLor.Framework.Models;

namespace MelsaLor.API.Results
{
    /// <summary>
    /// Operation result of a connection test: which part of the connection failed.
    /// </summary>
    public class ConnectionVerificationResult : OperationResult
    {
        public bool DatabaseNotValid { get; set; }

        public bool DifferentDatabase { get; set; }

        public bool LoginFail { get; set; }

        public bool ServerNotValid { get; set; }

        public bool HasValidLicense { get; set; }
    }
}
