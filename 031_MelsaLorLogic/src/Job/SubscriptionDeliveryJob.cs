/*
 * Delivers one subscription when Quartz fires its job. The subscription id arrives as a string in
 * the merged job data, the subscription is read from the repository, and IExportingLogic performs
 * the export. Only a successful export writes back the run times: the last successful run is set
 * to now and the next scheduled run to the trigger's next fire time. A subscription that no longer
 * exists, or an export that fails, is only logged and leaves the stored schedule untouched.
 */
using System;
using MelsaLor.Core.Factories;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.CustomConfiguration;
using Quartz;

namespace MelsaLor.Logic.Job
{
    /// <summary>
    /// Delivers the subscription whose id the job's data holds (scheduled by SubscriptionJob), and
    /// records the run on the subscription when it was delivered.
    /// </summary>
    public class SubscriptionDeliveryJob : ScheduledJob
    {
        private readonly IExportingLogic _exportingLogic;

        /// <summary>
        /// Used when the scheduler builds the job itself: the base constructor creates a new
        /// ExtensibilityFactory and the exporting logic is taken from Container.
        /// </summary>
        public SubscriptionDeliveryJob()
        {
            _exportingLogic = Container.Resolve<IExportingLogic>();
        }

        public SubscriptionDeliveryJob(IExtensibilityFactory extensibility, IExportingLogic exportingLogic) : base(extensibility)
        {
            _exportingLogic = exportingLogic;
        }

        public override void Execute(IJobExecutionContext context)
        {
            // Guid.Parse throws when the stored value is not a GUID, so a bad data entry fails the
            // run before any repository lookup.
            var subscriptionId = Guid.Parse(context.MergedJobDataMap.GetString(Globals.SubscriptionId));
            var subscription = Repository.GetReportSubcriptionById(subscriptionId);
            if (subscription == null)
            {
                logger.Info(string.Format("Subscription ({0}) no longer exists", subscriptionId));
                return;
            }

            if (_exportingLogic.ExportSubscription(subscription))
            {
                subscription.LastSuccessfulRunDate = DateTime.UtcNow;
                // NextFireTimeUtc is null when the trigger will not fire again, which stores a
                // null next run date.
                subscription.NextScheduledRunDate = context.NextFireTimeUtc?.UtcDateTime;
                Repository.UpdateSubscriptionRunSchedule(subscription);
                logger.Info(string.Format("Subscription ({0}) delivered", subscriptionId));
            }
            else
            {
                logger.Error(string.Format("Subscription ({0}) could not be delivered", subscriptionId));
            }
        }
    }
}
