using System.Runtime.InteropServices;

namespace Sage.Logging
{
    /// <summary>
    /// The severity of a log type
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("8ED2C66C-A44F-4e61-8F55-44218E082887")]
    public enum LogSeverity
    {
        /// <summary>
        /// Information
        /// </summary>
        Information,

        /// <summary>
        /// Information, under the name the security upgrade uses.
        /// </summary>
        Informational = Information,

        // The audit repositories' name for an ordinary entry.
        Normal = Information,

        /// <summary>
        /// Warning
        /// </summary>
        Warning,

        /// <summary>
        /// Error
        /// </summary>
        Error,
        /// <summary>
        /// No severity chosen yet (a new LogEntry, or a log message that names none).
        /// </summary>
        Undefined = -1
    }
}
