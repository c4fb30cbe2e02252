using System.Runtime.InteropServices;

namespace Sage.Logging
{

    /// <summary>
    /// An interface for a Log Entry
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    [Guid("3E01EA45-6EC2-4bb7-9D53-930466E50E52")]
    public interface ILogEntry
    {
        /// <summary>
        /// The type of log
        /// </summary>
        LogType LogType { get; set; }

        /// <summary>
        /// The severity
        /// </summary>
        LogSeverity Severity { get; set; }

        /// <summary>
        /// The task for this log entry, this is store in the source column
        /// </summary>
        string Task { get; set; }

        /// <summary>
        /// The message to log
        /// </summary>
        string Message { get; set; }

        /// <summary>
        /// A set of details to associate with a log entry.  By default the details are formatted as XML.  There
        /// may be upto 2billion characters of details.
        /// </summary>
        string Details { get; set; }

        /// <summary>
        /// The GUID that represents the XSLT transformation to be used to format the details
        /// </summary>
        string DetailsStyleSheetId { get; set; }

        /// <summary>
        /// Creates the log entry
        /// </summary>
        string Create();

        /// <summary>
        /// The unique ID of the log entry
        /// </summary>
        string LogId { get; }

        /// <summary>
        /// For situations where details and styleSheetId are set in the create LSA can not be used on the DAL side
        /// this will work around that issue.
        /// </summary>
        void SetLogDetails(string LogId, string details, string detailsStyleSheetId);
    }
}
