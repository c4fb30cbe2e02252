using System;

namespace MelsaLor.Framework.Exceptions
{
    /// <summary>
    /// Raised when a data source connection cannot be used; only a message is carried.
    /// </summary>
    [Serializable]
    public class ConnectionException : TelteraException
    {
        public ConnectionException(string message) : base(message)
        {
        }
    }
}
