using System.Runtime.InteropServices;

namespace Sage.Logging
{
    /// <summary>
    /// Defines the Interface for a LogType object
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    [Guid("0C394706-8269-4bd8-8F12-355AAA33D45B")]
    public interface ILogType
    {
        /// <summary>
        /// Determine if a certain type of log is enabled
        /// </summary>
        /// <param name="logType">The type of log entry</param>
        /// <returns>True if the specified log would be recorded</returns>
        bool IsEnabled(LogType logType);
    }
}
