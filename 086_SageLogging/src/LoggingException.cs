using System;
using System.Runtime.Serialization;
using Sage.Diagnostics;
using Sage.Logging.Internal;

namespace Sage.Logging
{
    /// <summary>
    /// Raised by Sage.Logging when a log entry or a log type cannot be read, created or updated.
    /// </summary>
    [Serializable]
    public class LoggingException : LoggingBaseException
    {
        protected LoggingException(SerializationInfo si, StreamingContext sc)
            : base(si, sc)
        {
        }

        public LoggingException(string message)
            : base(Strings.Logging, message)
        {
        }

        public LoggingException(string message, Exception inner)
            : base(Strings.Logging, message, inner)
        {
        }
    }
}
