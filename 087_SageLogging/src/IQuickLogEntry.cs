using System.Runtime.InteropServices;

namespace Sage.Logging
{
    /// <summary>
    /// An interface for a QuickLogEntry object.  This object provides a set of simple methods to create a log entry without using collections.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    [Guid("1C58CCA0-AD65-4415-B253-84E547FD4F4C")]
    public interface IQuickLogEntry
    {
        /// <summary>
        /// Create a simple log entry
        /// </summary>
        /// <param name="_task">The source of the Log Entry</param>
        /// <param name="_message">The message</param>
        /// <param name="_details">Log details</param>
        /// <param name="logTypeId">The log type</param>
        /// <param name="logSeverityId">The log severity</param>
        /// <param name="styleSheet">The style sheet used to format the details</param>
        string Log(string _task, string _message, string _details, int logTypeId, int logSeverityId, string styleSheet);

        /// <summary>
        /// Determine if a certain type of log is enabled
        /// </summary>
        /// <param name="LogTypeId">The ID of the log type.</param>
        bool LogTypeSelected(int LogTypeId);
    }
}
