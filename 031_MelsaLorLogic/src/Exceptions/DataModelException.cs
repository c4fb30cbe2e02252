using System;
using MelsaLor.Framework.Exceptions;
namespace MelsaLor.Logic.Exceptions
{
    /// <summary>
    /// Thrown when a data model exception occuring
    /// </summary>
    [Serializable]
    public class DataModelException : TelteraException
    {
        /// <summary>
        /// Create a new DataModelException
        /// </summary>
        /// <param name="message">The error message</param>
        public DataModelException(string message)
            : base(message)
        {
        }
    }
}
