using System;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The record changed after the caller read it (its date-time stamp differs); the web apps answer 409 Conflict.
    /// </summary>
    [Serializable]
    public class ConcurrencyException : Exception
    {
        public ConcurrencyException(string message)
            : base(message)
        {
        }

        public ConcurrencyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
