using System;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The record the request names does not exist; the web apps answer 404 Not Found.
    /// </summary>
    [Serializable]
    public class ItemNotFoundException : Exception
    {
        public ItemNotFoundException()
        {
        }

        public ItemNotFoundException(string message)
            : base(message)
        {
        }

        public ItemNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
