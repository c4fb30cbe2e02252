using System.Data;
using System.Threading;
using Sage.Logging.Internal;

namespace Sage.Logging
{
    /// <summary>
    /// Some helper methods that can be used by multiple classes in Sage.Logging to do work on 
    /// LogType
    /// </summary>
    internal static class LogTypes
    {
        #region Public interface

        /// <summary>
        /// Retrieve the log type name from the database
        /// </summary>
        /// <param name="logType">Full name for the log type</param>
        /// <returns>Name for the specified log type</returns>
        public static string Name(LogType logType)
        {
            string name;
            DataSet logTypeData = LogData.LogTypeSelectOne(logType, false);
            // Exactly one row is expected; otherwise a formatted name holding the numeric log type
            // id is used.
            if (logTypeData.Tables[0] != null && logTypeData.Tables[0].Rows.Count == 1)
            {
                // retrieve the name from the log type table
                name = logTypeData.Tables[0].Rows[0]["LTDESC"] as string;
            }
            else
            {
                name = string.Format(Thread.CurrentThread.CurrentCulture, Strings.LogTypeUnknownFormat, (int)logType);
            }

            return name;
        }
        #endregion

        #region Internal implementation
        /// <summary>
        /// Determine if the specified log type is an acceptable value
        /// </summary>
        /// <param name="logType">Log type being checked</param>
        /// <returns>Returns whether the provided log type id is legitimate</returns>
        internal static bool ValidType(LogType logType)
        {
            bool valid = false;
            try
            {
                // Validity means only that the select does not throw a LoggingException; other
                // exceptions reach the caller.
                LogData.LogTypeSelectOne(logType, true);
                valid = true;
            }
            catch (LoggingException)
            {
                // failed because the log type could not be found
                // so valid stays at false
            }

            return valid;
        }

        /// <summary>
        ///	Checks to see if a log type has logging enabled or not
        /// </summary>
        /// <param name="logType">Log type to check for Enabled state</param>
        /// <returns>Returns true if the specified LogType is enabled</returns>
        internal static bool LogTypeEnabled(LogType logType)
        {
            return LogData.LogTypeSelected(logType);
        }
        #endregion
    }
}
