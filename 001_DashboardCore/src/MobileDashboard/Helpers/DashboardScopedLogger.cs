/*
 * Sends each error, warning or info message to two sinks: the injected logger receives only the
 * message text, while the MobileDashboardEventSource singleton also records the class and method
 * names.
 */
using Dashboard.Core.Logging;
using System.Net.Http;
using System.Runtime.CompilerServices;

namespace MobileDashboard.Helpers
{
    public class DashboardScopedLogger
    {
        IVelreLorLogger _logger = null;
        public DashboardScopedLogger(IVelreLorLogger logger)
        {
            // The logger is stored unchecked, so a null logger fails only at the first log call.
            _logger = logger;
        }

        public void LogError(string className, string methodName, string message)
        {
            // The injected logger is called first, so if it throws, the event source entry is not
            // written.
            _logger.SendError(message);
            MobileDashboardEventSource.Log.Error(className, methodName, message);
        }
        public void LogWarning(string className, string methodName, string message)
        {
            _logger.SendWarning(message);
            MobileDashboardEventSource.Log.Warning(className, methodName, message);
        }
        public void LogInfo(string className, string methodName, string message)
        {
            _logger.SendInfo(message);
            MobileDashboardEventSource.Log.Informational(className, methodName, message);
        }
    }
}
