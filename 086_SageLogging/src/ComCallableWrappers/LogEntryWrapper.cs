/*
 * Exposes log entries to COM under a fixed GUID and ProgId, with each property reading or writing
 * one wrapped LogEntry. Create hands the wrapped entry to LogEntry.Create and returns its result,
 * while SetLogDetails acts on an entry chosen by id and ignores the wrapped instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.Logging.ComCallableWrappers
{
    /// <summary>
    /// COM-callable wrapper for LogEntry.
    /// </summary>
    [Guid("8F7EFCD2-8888-4234-8963-CDA57F72A145"),
     ClassInterface(ClassInterfaceType.None),
     ComVisible(true),
     ProgId("Sage.Logging.LogEntry")]
    public sealed class LogEntryWrapper :ILogEntry
    {
        private LogEntry _logEntry;

        public LogEntryWrapper()
        {
            _logEntry = new LogEntry();
        }

        /// <summary>
        /// COM activation only uses the parameterless constructor, so this overload serves managed
        /// callers that want message, type and severity set at once.
        /// </summary>
        public LogEntryWrapper(string message, LogType logType, LogSeverity severity)
        {
            _logEntry = new LogEntry(message, logType, severity);
        }

        public string Create()
        {
            return _logEntry.Create();
        }

        public void SetLogDetails(string logId, string details, string detailsStyleSheetId)
        {
            // Static call: the wrapped entry's own Details and DetailsStyleSheetId play no part,
            // and logId alone picks the target.
            LogEntry.SetDetailsForLog(logId, details, detailsStyleSheetId);
        }

        public string Details
        {
            get { return _logEntry.Details; }
            set { _logEntry.Details = value; }
        }

        public string DetailsStyleSheetId
        {
            get { return _logEntry.DetailsStyleSheetId; }
            set { _logEntry.DetailsStyleSheetId = value; }
        }
        /// <summary>
        /// Read-only, so the id always comes from the wrapped entry and never from a COM caller.
        /// </summary>
        public string LogId
        {
            get { return _logEntry.LogId; }
        }

        public LogType LogType
        {
            get { return _logEntry.LogType; }
            set { _logEntry.LogType = value; }
        }

        public string Message
        {
            get { return _logEntry.Message; }
            set { _logEntry.Message = value; }
        }

        public LogSeverity Severity
        {
            get { return _logEntry.Severity; }
            set { _logEntry.Severity = value; }
        }

        public string Task
        {
            get { return _logEntry.Task; }
            set { _logEntry.Task = value; }
        }
    }
}
