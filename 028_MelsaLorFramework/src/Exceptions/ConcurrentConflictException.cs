using System;

namespace MelsaLor.Framework.Exceptions
{
    /// <summary>
    /// Raised when a row was changed by someone else since it was read (its version no longer
    /// matches), so the save is refused.
    /// </summary>
    [Serializable]
    public class ConcurrentConflictException : TelteraException
    {
        public ConcurrentConflictException() : base("The item was changed by another user.")
        {
        }

        public ConcurrentConflictException(string message) : base(message)
        {
        }
    }
}
