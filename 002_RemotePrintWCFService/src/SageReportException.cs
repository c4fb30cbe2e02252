/*
 * Exception that ReportService raises when a report design cannot be loaded. It has the standard
 * constructors, including the protected serialization constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace RemotePrintWCFService
{
    [Serializable]
    public class SageReportException : Exception
    {
        public SageReportException() { }

        public SageReportException(string message) : base(message) { }

        public SageReportException(string message, Exception innerException) : base(message, innerException) { }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected SageReportException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
