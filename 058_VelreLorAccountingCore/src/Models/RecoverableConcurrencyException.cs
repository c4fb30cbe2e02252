using System;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// A concurrency conflict the caller can recover from by reading the record again and retrying;
    /// the web apps answer 400 with its message.
    /// </summary>
    [Serializable]
    public class RecoverableConcurrencyException : Exception
    {
        public RecoverableConcurrencyException(string message)
            : base(message)
        {
        }
    }
}
