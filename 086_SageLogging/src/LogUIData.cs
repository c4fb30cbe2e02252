using System;
using System.Data;
using Sage.AOF;
using Sage.AOF.WorkFlow;
using Sage.Logging.Internal;
using Sage.Diagnostics;

namespace Sage.Logging
{
	/// <summary>
	/// Provides access to log information used by the LogViewer UI
	/// Minimizes xml parsing in the C# WinForms UI by broking down log
    /// information into smaller DataSets.
	/// </summary>
	public static class LogUIData
	{
		/// <summary>
		/// Get all the log entries. 
		/// </summary>		
		/// <returns>DataSet containing all of the log entries, ordered by date and time.</returns>
		public static DataSet GetAllEntries()
		{
            return LogData.LogSelectAllNoDetails();
		}

		/// <summary>
		/// Get the specified log entry without the details
		/// </summary>
		/// <param name="logId">Unique identifier for log entry</param>
		/// <returns>The log entry as a single Log DataSet row.  This Log
		/// is provided to make it easier to bind to the DataGrid</returns>
		public static DataSet GetOneRowWithDetails(string logId)
		{
            // Despite its name, this returns the row without the details.
            return LogData.LogSelectOneRowNoDetails(logId);
		}

		/// <summary>
		/// Get the details associated with a specified Log row
		/// </summary>
		/// <param name="logId">Unique identifier for a log entry</param>
		/// <returns>Details associated with a single log row</returns>
		public static DataSet GetDetailsForOneRow(string logId)
		{
			return LogData.LogSelectDetailsForOneRow(logId);
		}

		/// <summary>
        /// Get just the details for the specified log entry
		/// </summary>
        /// <param name="logId">Unique id for log entry</param>
        /// <param name="details">Log details for the specified log</param>
		/// <returns></returns>
		public static bool GetDetails(string logId, out string details)
		{
			bool success = false;
			details = null;
			try
			{
				// Any exception counts as failure, and details is then left as whatever LogData
				// set before failing, or null.
				success = LogData.GetDetails(logId, out details);
			}
			catch (Exception)
			{
                // failed to get details
				success = false;
			}


			return success;
		}

        /// <summary>
        /// Get the LogType setup listing
        /// </summary>
        /// <returns>DataSet of log types and display values</returns>
        public static DataSet LogTypeSetupSelect(TaskSession taskSession)
        {
            return LogData.LogTypeSetupSelect(taskSession);
        }

        /// <summary>
        /// Update all log types from a previously obtained list.
        /// </summary>
        /// <param name="ds">DataSet previously returned by LogTypeSetupSelect</param>
        public static void LogTypeSetupUpdate(DataSet ds)
        {
            try
            {
                LogData.LogTypeSetupUpdate(ds);
            }
            catch (Exception e)
            {
                // The exception is wrapped in the same error message used for enabled-state
                // updates.
                throw new LoggingException(Internal.Strings.UpdateEnabledStateError, e);
            }
        }
	}
}
