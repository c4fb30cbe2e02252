using Quartz;

namespace MelsaLor.Logic.Job
{
    /// <summary>
    /// Job manager interface
    /// </summary>
    public interface IJobManager
    {
        /// <summary>
        /// Provision request token scheduler
        /// </summary>
        /// <returns></returns>
        bool ProvisionRequestTokenScheduler();

        /// <summary>
        /// Provision subscription scheduler
        /// </summary>
        /// <param name="scheduler">The scheduler.</param>
        bool ProvisionSubscriptionScheduler(IScheduler scheduler);

        /// <summary>
        /// Provision Ping scheduler
        /// </summary>
        /// <param name="scheduler">The scheduler.</param>
        bool ProvisionPingScheduler(IScheduler scheduler);

        /// <summary>
        /// Provision static data scheduler
        /// </summary>
        bool ProvisionStaticDataScheduler();

        /// <summary>
        /// Provision clean system data scheduler
        /// </summary>
        /// <returns></returns>
        bool ProvisionCleanSystemDataScheduler();
        
        /// <summary>
        /// Sets up the background job that removes obsolete permission data. Like the other
        /// provisioning methods without a scheduler argument, it obtains its own scheduler; returns
        /// whether provisioning succeeded.
        /// </summary>
        bool ProvisionRemoveObsoletePermissionDataScheduler();

        /// <summary>
        /// Sets up the job that removes report versions on the supplied Quartz scheduler, so the
        /// caller controls which scheduler instance owns the job.
        /// </summary>
        bool ProvisionRemoveReportVersionScheduler(IScheduler scheduler);
    }
}
