/*
 * Serializable TelteraException subtype whose single constructor only forwards the message, adding
 * no members.
 */
using System;

namespace MelsaLor.Framework.Exceptions
{
    [Serializable]
    public class InvalidCalculatedFieldException : TelteraException
    {
        public InvalidCalculatedFieldException(string message) : base(message)
        {
        }
    }
}
