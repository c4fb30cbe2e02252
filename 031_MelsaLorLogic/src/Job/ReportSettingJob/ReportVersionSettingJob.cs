/*
 * Scheduled job that registers the archive-cleanup job for the current report setting. It keys
 * that job by the setting's Id within the report-setting group and marks the setting as scheduled
 * before storing the job, replacing any job with the same key. It then attaches a trigger through
 * the base class.
 */
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using Quartz;

namespace MelsaLor.Logic.Job.ReportSettingJob
{
	public partial class ReportVersionSettingJob : ScheduledJob
	{
		public ReportVersionSettingJob()
		{
		}

		public ReportVersionSettingJob(IExtensibilityFactory extensibility) : base(extensibility)
		{
		}


		public override void Execute(IJobExecutionContext context)
		{
			IScheduler scheduler = context.Scheduler;
			const string jobGroup = Consts.Logic.ReportSettingJobId;

			var reportSetting = Repository.GetReportSetting();

			JobKey key = new JobKey(reportSetting.Id.ToString(), jobGroup);
			// An existing job is deleted here only when the setting is not yet flagged as
			// scheduled.
			if (scheduler.CheckExists(key).GetAwaiter().GetResult())
			{
				if (!reportSetting.IsScheduled)
					scheduler.DeleteJob(key).GetAwaiter().GetResult();
			}

			reportSetting.IsScheduled = true;

			Repository.UpdateStatusOfReportSetting(reportSetting);

			// Durable storage lets AddJob accept the job before any trigger exists; a non-durable
			// job with no trigger would be rejected by Quartz.
			var jobDetail = JobBuilder.Create<RemoveArchivedVersionOfReportJob>()
				.StoreDurably()
				.WithIdentity(key)
				.UsingJobData(Consts.Logic.ReportSettingJobDataMapKey, reportSetting.Id.ToString())
				.Build();
			scheduler.AddJob(jobDetail, true).GetAwaiter().GetResult();

			AddTrigger(scheduler, reportSetting, jobDetail);
		}
	}
}
