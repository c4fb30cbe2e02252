/*
 * Base exception for the messaging layer. Message-bearing constructors append the current thread's
 * stack trace, formatted by a resource string, and pass a fixed messaging source to the logging
 * base class.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;
using Sage.Diagnostics;

namespace Sage.Messaging
{
    /// <summary>
    ///     Messaging Base Exception.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class MessagingBaseException : LoggingBaseException
    {
        protected MessagingBaseException(
            SerializationInfo si, StreamingContext sc)
            : base(si, sc)
        {
        }

        /// <summary>
        /// Skips the source and stack trace entirely.
        /// </summary>
        public MessagingBaseException()
        {
        }

        public MessagingBaseException(string errorMsg)
            : base(SOURCE, BuildStackTrace(errorMsg))
        {
        }

        public MessagingBaseException(string errorMsg, Exception inner)
            : base(SOURCE, BuildStackTrace(errorMsg), inner)
        {
        }

        private static readonly string SOURCE = Strings.Messaging;
        private static readonly string TRACE_FORMAT = Strings.StackTraceFormat;

        public static void LogError(string errorMsg)
        {
            // Only the plain message goes to the error trace; the logged copy below carries the
            // stack trace.
            ErrorTrace.WriteLine(null, errorMsg);
            LogError(SOURCE, BuildStackTrace(errorMsg));
        }

        /// <summary>
        /// The true flag asks for file and line details in each frame.
        /// </summary>
        private static string BuildStackTrace(string errorMsg)
        {
            return errorMsg +
                   string.Format(
                       TRACE_FORMAT,
                       new StackTrace(Thread.CurrentThread, true));
        }
    }
}
