using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Turns a list of validation errors into one exception, for the SQL services (and the job validator) that check a request before reading.
    /// </summary>
    internal static class SQLServiceErrors
    {
        /// <summary>
        /// Throws an ArgumentException holding every error, one per line, when there is any.
        /// </summary>
        public static void ThrowIfAny(IEnumerable<string> errors)
        {
            if (errors.Any())
                throw new ArgumentException(string.Join("\r\n", errors));
        }
    }
}
