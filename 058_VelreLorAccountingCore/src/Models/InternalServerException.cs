using System;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// A request failed on the server for a reason that is not the caller's; the web apps answer 500 Internal Server Error.
    /// </summary>
    [Serializable]
    public class InternalServerException : Exception
    {
        public InternalServerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
