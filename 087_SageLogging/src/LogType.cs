using Sage.Utilities;
using System.Runtime.InteropServices;

namespace Sage.Logging
{
    /// <summary>
    /// The different types of logs that can be created
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("EA16698A-F32A-46d5-B19C-A173DC6325F7")]
    [DescriptionResxNamespaceAttribute("Sage.Logging.Internal.Strings")]
    public enum LogType
    {
        /// <summary>
        /// System related message
        /// </summary>
        System,

        /// <summary>
        /// Security related message (login attemps etc)
        /// </summary>
        Security,

        /// <summary>
        /// General application messages/warnings/errors
        /// </summary>
        Application,

        /// <summary>
        /// Setup tool messages
        /// </summary>
        Setup,

        /// <summary>
        /// Audit setup, for stuff like Company (Bank) Groups
        /// </summary>
        AuditSetup,

        /// <summary>
        /// Membership changes for Field reporting
        /// </summary>
        FieldReport,

        /// <summary>
        /// Members take implicit values from their position, so PostingRecap is 6 and TaskSummary
        /// is 7. COM callers and IQuickLogEntry pass these as integer IDs. New members belong at
        /// the end, because inserting or reordering them would shift every later value.
        /// </summary>
        PostingRecap,

        /// <summary>
        /// Ending Balance Task Summary for Approver Tasks.
        /// </summary>
        TaskSummary,

        /// <summary>
        /// Messages kept in the log file only (the security upgrade's progress and failures).
        /// </summary>
        FileOnly,

        /// <summary>
        /// Errors of a process that has no log type of its own.
        /// </summary>
        Error,
        /// <summary>
        /// No log type chosen yet (a new LogEntry, or a log message that names none); no stored log type has this id.
        /// </summary>
        // The audit entries of data changes (062's audit repositories).
        DataLogging,

        // The audit entries of field report changes, read by the log viewer (065's field report logging services).
        MetadataLogging,

        Unknown = -1
    }
}
