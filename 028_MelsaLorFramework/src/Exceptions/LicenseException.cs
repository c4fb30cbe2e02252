/*
 * Serializable subtype that only forwards a message to TelteraException.
 */
using System;

namespace MelsaLor.Framework.Exceptions
{
    [Serializable]
    public class LicenseException : TelteraException
    {
        public LicenseException(string message) : base(message)
        { }
    }
}
