using Dashboard.Core.Interfaces;
using log4net;

namespace MobileDashboard.Helpers
{
    /// <summary>
    /// The progress of the web app's long jobs (synchronize, import): each status message is logged.
    /// </summary>
    public class MobileDashboardStatus : IStatus
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(MobileDashboardStatus));

        public void SendStatus(string message) => _log.Info(message);
    }
}
