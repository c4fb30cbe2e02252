using System;
using System.Data;
using Sage.Diagnostics;
using Sage.Logging.Internal;

namespace Sage.Logging
{
    /// <summary>
    /// Static entry points for writing log entries and managing log types.
    /// </summary>
    public static class Log
    {
        private static bool _returnExceptionsToCaller;
        
        /// <summary>
        /// Settings to enable callers to control the behavior of the logging engine in the event of an exception.
        /// </summary>
        /// <example>
        ///  If ReturnExceptionsToCaller is set to true:
        /// 
        ///    <code language="cs">
        ///    <![CDATA[
        /// 
        ///  // Control exception handling in the logging engine
        ///  Sage.Logging.Log.ReturnExceptionsToCaller = true;
        ///  
        ///  try
        ///  {
        ///   // logging code goes here...
        ///  }
        ///  catch (Sage.Logging.LoggingException ex)
        ///  {
        ///    // Handle or rethrow ex here
        ///  }
        ///    
        ///    ]]>
        ///    </code>
        /// 
        /// If ReturnExceptionsToCaller is set to false (the default behavior) then exceptions due to logging failure should not be caught 
        /// by the caller of Sage.Logging classes because no exceptions should be thrown.  Logging will fail silently.
        /// </example>
        public static bool ReturnExceptionsToCaller
        {
            get { return _returnExceptionsToCaller; }
            set { _returnExceptionsToCaller = value; }
        }

        /// <summary>
        /// Add a new log entry having the specified logType and severity
        /// </summary>
        /// <param name="logMessage">Details on the work being performed</param>
        /// <param name="logType">Category of work</param>
        /// <param name="severity">Importance of work</param>
        public static void CreateEntry(string logMessage, LogType logType, LogSeverity severity)
        {
            // Passing a null task leaves the entry's task unset instead of setting it to an empty
            // string.
            CreateEntry(logMessage, logType, severity, null);
        }

        /// <summary>
        /// Add a new log entry having the specified logType and severity
        /// </summary>
        /// <param name="logMessage">Details on the work being performed</param>
        /// <param name="logType">Category of work</param>
        /// <param name="severity">Importance of work</param>
        /// <param name="task">Name of any special tasks being performed; can be set to null</param>
        public static void CreateEntry(string logMessage, LogType logType, LogSeverity severity, string task)
        {
            CreateEntry(logMessage, logType, severity, task, null, null);
        }

        /// <summary>
        /// Add a new log entry having the specified logType and severity
        /// </summary>
        /// <param name="logMessage">Details on the work being performed</param>
        /// <param name="logType">Category of work</param>
        /// <param name="severity">Importance of work</param>
        /// <param name="task">Name of any special tasks being performed; can be set to null</param>
        /// <param name="details">Details for the log message (right hand pane of log viewer)</param>
        /// <param name="detailsStyleSheetId">Style sheet to use when formatting the log details</param>
        public static void CreateEntry(string logMessage, LogType logType, LogSeverity severity, string task, string details, string detailsStyleSheetId)
        {
            try
            {
                LogEntry logEntry = new LogEntry(logMessage, logType, severity);

                // Null arguments are skipped, so they never overwrite the entry's own defaults.
                if (task != null)
                {
                    logEntry.Task = task;
                }
                if (details != null)
                {
                    logEntry.Details = details;
                }
                // The style sheet id is set only when it is non-empty, because setting it marks
                // DetailsStyleSheetIdWasSet even for an empty value.
                if (!string.IsNullOrEmpty(detailsStyleSheetId))
                {
                    logEntry.DetailsStyleSheetId = detailsStyleSheetId;
                }
                logEntry.Create();
            }
            catch (Exception)
            {
                // When ReturnExceptionsToCaller is false, every failure is swallowed here,
                // including argument errors from the LogEntry constructor.
                if (ReturnExceptionsToCaller)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Test to see if the specified log type is enabled 
        /// </summary>
        /// <param name="logType">Log type to check</param>
        /// <returns>True if the log type is enabled</returns>
        public static bool GetEnabledState(LogType logType)
        {
            bool enabled = false;
            // Only LoggingException is swallowed, and it reads as disabled; any other exception
            // reaches the caller.
            try
            {
                enabled = LogTypes.LogTypeEnabled(logType);
            }
            catch (LoggingException)
            {
            }
            return enabled;
        }

        /// <summary>
        /// Update the Log table with the provided log type and all changes
        /// made to the grid.
        /// </summary>
        /// <param name="logType">Log Type being updated</param>
        public static void UpdateLogTable(LogType logType)
        {
            int logTypeId = (int)logType;

            DataSet ds = LogData.LogSelectLogType(logTypeId);
            // The table is taken by the entity name, but the loop below writes to Tables[0], so
            // both must refer to the same table.
            using (DataTable data = ds.Tables[Internal.Constants.LogEntityName])
            {
                int i = 0;
                foreach (DataRow row in data.Rows)
                {
                    // The log type id column receives the enum name string rather than the integer
                    // id.
                    ds.Tables[0].Rows[i][Constants.LogTable.LogTypeId] = logType.ToString();
                    i++;
                }

                LogData.LogEntryUpdateOne(ds, logTypeId);
            }
        }
        
        /// <summary>
        /// Update the active state of a specified LogType in the listing of valid options
        /// </summary>
        /// <param name="logType">Log type to update</param>
        /// <param name="enabled">Desired state for specified log type</param>
        public static void SetEnabledState(LogType logType, bool enabled)
        {
            try
            {
                // Assumes the select returns at least one row; a missing log type fails at Rows[0]
                // and is wrapped in a LoggingException.
                System.Data.DataSet ds = LogData.LogTypeSelectOne(logType, true);
                ds.Tables[0].Rows[0]["LTACTIV"] = enabled;
                LogData.LogTypeUpdateOne(ds);
            }
            catch (Exception e)
            {
                throw new LoggingException(Internal.Strings.UpdateEnabledStateError, e);
            }
        }

        /// <summary>
        /// Update the log type table with the name of the provided log type.
        /// </summary>
        /// <param name="logType">Log Type being updated</param>
        public static void UpdateLogTypeTable(LogType logType)
        {
            // Unlike SetEnabledState, failures here are not wrapped and reach the caller as they
            // are.
            DataSet ds = LogData.LogTypeSelectOne(logType, true);
            ds.Tables[0].Rows[0]["LTDESC"] = logType.ToString();
            LogData.LogTypeUpdateOne(ds);
        }
        
        /// <summary>
        /// Returns the enabled state of all LogTypes in one table for easy display
        /// </summary>
        /// <returns>DataTable containing rows and columns for LogType and EnabledState</returns>
        public static System.Data.DataSet GetEnabledStates()
        {
            return LogData.LogTypeSelectAll();
        }

        /// <summary>
        /// Set the entire set of LogType states all at once using the DataSet
        /// created by GetEnabledStates
        /// </summary>
        /// <param name="ds">Dataset returned from public GetEnabledStates</param>
        public static void SetEnabledStates(DataSet ds)
        {
            try
            {
                // The DataSet is expected to keep the shape returned by GetEnabledStates.
                LogData.LogTypeUpdateAll(ds);
            }
            catch (Exception e)
            {
                throw new LoggingException(Internal.Strings.UpdateEnabledStateError, e);
            }
        }

        /// <summary>
        /// Get the log details for the specified log entry
        /// </summary>
        /// <param name="logId">Unique id for log entry</param>
        /// <returns>Returns log details from database</returns>
        public static string GetDetails(string logId)
        {
            string details = string.Empty;
            // The success flag is ignored, so a failed lookup returns whatever LogData left in
            // details.
            LogData.GetDetails(logId, out details);
            return details;
        }
    }
}
