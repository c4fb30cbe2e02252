using System.Runtime.InteropServices;

namespace Sage.Logging
{
    /// <summary>
    /// Define some log constants
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("217E1797-F6B9-4ff2-A467-F02838863648")]
    public enum LogConstants
    {
        /// <summary>
        /// The maximum size of a log entry's message
        /// </summary>
        MaxMessageSize = 512
    }
}
