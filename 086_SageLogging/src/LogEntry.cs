using System;
using System.Threading;
using Sage.Logging.Internal;
using Sage.Diagnostics;

namespace Sage.Logging
{
    /// <summary>
    /// Class used to create log entries
    /// </summary>
    public class LogEntry : ILogEntry
    {
        #region private members
        private LogType _logType;
        private LogSeverity _logSeverity;
        private string _task;
        private string _message;
        private string _details;
        private string _detailsStyleSheetId;
        private string _logId;
        
        /// <summary>
        /// Records whether the style sheet id setter was called, even if the value was null or
        /// empty.
        /// </summary>
        private bool _detailsStyleSheetIdWasSet;
        #endregion

        #region public properties

        /// <summary>
        /// User can get the LogType that will be use to create the Log entry
        /// </summary>
        /// <value>LogType to use for the Log entry</value>
        public LogType LogType
        {
            get { return _logType; }
            set { _logType = value; }
        }

        /// <summary>
        /// User can get the Log entry severity that will be use to create the Log entry
        /// </summary>
        /// <value>LogSeverity to use for the Log entry</value>
        public LogSeverity Severity
        {
            get { return _logSeverity; }
            set { _logSeverity = value; }
            
        }

        /// <summary>
        /// User can get the log task that will be use to create the Log entry
        /// </summary>
        /// <value>Task to use for the Log entry</value>
        public string Task
        {
            get { return _task; }
            set { _task = value; }
        }

        /// <summary>
        /// User can get the log message part of the Log entry
        /// </summary>
        /// <value>Message to use for the Log entry</value>
        public string Message
        {
            // The getter trims the message and throws a NullReferenceException while no message
            // has been set.
            get { return _message.Trim(); }
            set { _message = value; }
        }
        
        /// <summary>
        /// User can get/set the details that should be displayed along with a log message.
        /// </summary>        
        /// <value>Details</value>
        public string Details
        {
            get { return _details; }
            set { _details = value; }
        }
        
        /// <summary>
        /// User can get/set the details style sheet file to be displayed along with log message
        /// </summary>  
        /// <value> DetailsStyleSheetId. Configured in DetailsInformation.xml </value>
        public string DetailsStyleSheetId
        {
            get { return _detailsStyleSheetId; }
            // Any assignment, including null, marks the id as set.
            set { _detailsStyleSheetIdWasSet = true; _detailsStyleSheetId = value; }
        }

        /// <summary>
        /// Indicates whether the details style sheet id has been set.
        /// </summary>        
        /// <value></value>
        internal bool DetailsStyleSheetIdWasSet
        {
            get { return _detailsStyleSheetIdWasSet; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Default LogEntry constructor.  We allow for this to be created, but we
        /// require that all parameters be filled in when it is created.  This is for
        /// error checking.
        /// </summary>
        public LogEntry()
        {
            // The default constructor leaves the message null, so Create throws on Message unless
            // a message is assigned first.
            _logType = LogType.Unknown;
            _logSeverity = LogSeverity.Undefined;
        }

        /// <summary>
        /// LogEntry constructor
        /// </summary>
        /// <param name="message">Log entry description</param>
        /// <param name="logType">LogType for this entry</param>
        /// <param name="severity">One of three kinds of Log severities: Informational, Warning or Error</param>
        public LogEntry(string message, LogType logType, LogSeverity severity)
        {
            // This validates the literal string "message" rather than the argument, so it never
            // rejects an empty message.
            ArgumentValidator.ValidateNonEmptyString("message", "message", "LogEntry ctor");

            _logType = logType;
            _logSeverity = severity;
            _message = message;
        }
        #endregion

        /// <summary>
        /// Create a new log entry
        /// </summary>
        /// <returns>Unique log entry key. Null if log creation failed</returns>
        public string Create()
        {
            try
            {
                // A disabled log type gives false here, so nothing is written and Create returns
                // null.
                if (ValidateProperties())
                {
                    // create the log entry
                    _logId = LogData.LogCreateEntry(this);
                }
            }
            catch (Exception e)
            {
                // The rethrown exception keeps only the inner message text, not the original
                // exception.
                if (Log.ReturnExceptionsToCaller)
                {
                    throw new LoggingException(string.Format(
                        Thread.CurrentThread.CurrentCulture,
                        Strings.CreateLogEntryErrorFormat, e.Message));
                }
            }

            // All is well, so return the log entry ID if it was created else null.
            return LogId;
        }
                
        /// <summary>
        /// Sets the details and details style sheet for an given log id.
        /// </summary>
        /// <param name="logId">Log Id to apply the details to.</param>
        /// <param name="details">string formatted in XML to store as log details</param>
        /// <param name="detailsStyleSheetId">Transformation to apply to the details when viewing them.</param>
        public void SetLogDetails(string logId, string details, string detailsStyleSheetId)
        {
            SetDetailsForLog(logId, details, detailsStyleSheetId);
        }

        /// <summary>
        /// Sets the details and details style sheet for an given log id.
        /// </summary>
        /// <param name="logId">Log Id to apply the details to.</param>
        /// <param name="details">string formatted in XML to store as log details</param>
        /// <param name="detailsStyleSheetId">Transformation to apply to the details when viewing them.</param>        
        public static void SetDetailsForLog(string logId, string details, string detailsStyleSheetId)
        {
            LogData.CreateDetails(logId, details, detailsStyleSheetId);
        }

        /// <summary>
        /// Unique identifier for log entry
        /// </summary>
        /// <value>Null if the log entry was not created for some reason</value>
        public string LogId
        {
            get { return _logId; }
        }

        private bool ValidateProperties()
        {         
            if (!LogTypes.LogTypeEnabled(_logType))
            {
                // log type is not currently enabled or is invalid so don't 
                // create the log entry and return error
                return false;
            }

            if (string.IsNullOrEmpty(Message))
            {
                // An empty message throws a LoggingException; Create turns this into null unless
                // exceptions are returned to the caller.
                throw new LoggingException(Strings.CreateNoMessage);
            }

            // truncate the message to the maximum stored length
            if (Message.Length > 512)
            {
                Message = Message.Substring(0, 512);
            }

            return true;
        }
    }
}
