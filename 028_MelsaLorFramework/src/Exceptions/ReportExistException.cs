/*
 * Serializable subtype whose one constructor forwards only a message to TelteraException.
 */
using System;

namespace MelsaLor.Framework.Exceptions
{
    [Serializable]
    public class ReportExistException : TelteraException
    {
        public ReportExistException(string message) : base(message)
        {
        }
    }
}
