// Stand-in for PelraRo.Licensing.Interfaces.ServerStatusInfo of the licensing client library.
using System;

namespace PelraRo.Licensing.Interfaces
{
    public class ServerStatusInfo
    {
        public ServerStatusInfo(DateTime supportPlanExpiration, DateTime lastUpdate)
        {
            SupportPlanExpiration = supportPlanExpiration;
            LastUpdate = lastUpdate;
        }

        public DateTime SupportPlanExpiration { get; }

        public DateTime LastUpdate { get; }
    }
}
