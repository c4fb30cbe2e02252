using Dashboard.Core.Logging;
using log4net;

namespace MobileDashboard.Helpers
{
    /// <summary>
    /// The web app's log for the dashboard jobs: each message goes to log4net at its level.
    /// </summary>
    public class MobileDashboardLogger : IVelreLorLogger
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(MobileDashboardLogger));

        public void SendError(string message) => _log.Error(message);

        public void SendWarning(string message) => _log.Warn(message);

        public void SendDebug(string message) => _log.Debug(message);

        public void SendInfo(string message) => _log.Info(message);
    }
}
