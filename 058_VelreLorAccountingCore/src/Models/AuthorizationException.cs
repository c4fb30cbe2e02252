using System;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The user may not do what the request asks; the web apps answer 403 Forbidden.
    /// </summary>
    [Serializable]
    public class AuthorizationException : Exception
    {
        public AuthorizationException(string message)
            : base(message)
        {
        }

        public AuthorizationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
