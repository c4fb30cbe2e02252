using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Logic.Job.ReportSettingJob;
using Quartz;
using Quartz.Impl;

namespace MelsaLor.Logic.Job
{
    /// <summary>
    /// Puts the engine's recurring jobs on Quartz schedulers: the subscription job (which schedules
    /// one delivery job per active subscription), the licence token request and the report version
    /// clean-up. The engine has no ping, static data, system data or permission clean-up job, so
    /// those provisions schedule nothing and report false.
    /// </summary>
    public class JobManager : BusinessLogicBase, IJobManager
    {
        private const string Group = "MelsaLor.Logic.Job";

        public JobManager(IExtensibilityFactory extensibility) : base(extensibility)
        {
        }

        public bool ProvisionSubscriptionScheduler(IScheduler scheduler)
        {
            // Every active subscription is rescheduled from scratch by the first run.
            Repository.ResetAllSubscriptionScheduleStatuses();
            return Schedule<SubscriptionJob>(scheduler, x => x.WithIntervalInMinutes(1));
        }

        public bool ProvisionRequestTokenScheduler()
        {
            return Schedule<RequestTokenJob>(StdSchedulerFactory.GetDefaultScheduler().GetAwaiter().GetResult(), x => x.WithIntervalInHours(24));
        }

        public bool ProvisionRemoveReportVersionScheduler(IScheduler scheduler)
        {
            return Schedule<ReportVersionSettingJob>(scheduler, x => x.WithIntervalInHours(KeyValues.ReportSettingJobInterval));
        }

        public bool ProvisionPingScheduler(IScheduler scheduler)
        {
            return false;
        }

        public bool ProvisionStaticDataScheduler()
        {
            return false;
        }

        public bool ProvisionCleanSystemDataScheduler()
        {
            return false;
        }

        public bool ProvisionRemoveObsoletePermissionDataScheduler()
        {
            return false;
        }

        /// <summary>
        /// Replaces the job of that type with one that runs now and then at the interval, and
        /// starts the scheduler.
        /// </summary>
        private static bool Schedule<TJob>(IScheduler scheduler, System.Action<SimpleScheduleBuilder> interval) where TJob : IJob
        {
            var key = new JobKey(typeof(TJob).Name, Group);
            var job = JobBuilder.Create<TJob>().WithIdentity(key).Build();
            var trigger = TriggerBuilder.Create()
                .WithIdentity(typeof(TJob).Name, Group)
                .StartNow()
                .WithSimpleSchedule(x => interval(x.RepeatForever()))
                .Build();
            scheduler.ScheduleJob(job, new[] { trigger }, true).GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();
            return true;
        }
    }
}
