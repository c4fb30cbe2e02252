/*
 * Serializable TelteraException subtype built from a message alone, adding no members.
 */
using System;

namespace MelsaLor.Framework.Exceptions
{
    [Serializable]
    public class QueryException : TelteraException
    {
        public QueryException(string message) : base(message)
        {
        }
    }
}
