using System;
using MelsaLor.Framework.Exceptions;

namespace MelsaLor.API
{
    /// <summary>
    /// A Teltera exception whose reply is an OperationResult built from the exception it wraps.
    /// </summary>
    public class OperationResultException : TelteraException
    {
        public OperationResultException(string message, Exception originalException)
            : base(message, originalException)
        {
            OriginalExeption = originalException;
        }

        public Exception OriginalExeption { get; }
    }
}
