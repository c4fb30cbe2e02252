using System;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using Quartz;

namespace MelsaLor.Logic.Job.ReportSettingJob
{
	public partial class ReportVersionSettingJob
	{
		/// <summary>
		/// Schedules the removal job from the setting's recurrence: once at its start date and time,
		/// or every OccurValue days, weeks, months or years from then. A setting with neither, or an
		/// existing trigger, schedules nothing.
		/// </summary>
		private void AddTrigger(IScheduler scheduler, ReportSetting reportSetting, IJobDetail jobDetail)
		{
			var recurrence = reportSetting.RecurrentReportSetting;
			if (recurrence == null || recurrence.StartDate == null || (!recurrence.Once && !recurrence.Recurrence))
				return;

			var triggerKey = new TriggerKey(jobDetail.Key.Name, jobDetail.Key.Group);
			if (scheduler.CheckExists(triggerKey).GetAwaiter().GetResult())
				return;

			var date = recurrence.StartDate.Value.Date;
			var time = recurrence.StartTime ?? recurrence.StartDate.Value;
			var start = new DateTimeOffset(date.Year, date.Month, date.Day, time.Hour, time.Minute, 0, TimeSpan.Zero);

			var trigger = TriggerBuilder.Create().WithIdentity(triggerKey).ForJob(jobDetail).StartAt(start);
			if (recurrence.Recurrence)
			{
				var every = Math.Max(recurrence.OccurValue ?? 1, 1);
				var unit = recurrence.RecurrenceType == RecurrenceOption.Week ? IntervalUnit.Week
					: recurrence.RecurrenceType == RecurrenceOption.Month ? IntervalUnit.Month
					: recurrence.RecurrenceType == RecurrenceOption.Year ? IntervalUnit.Year
					: IntervalUnit.Day;
				trigger = trigger.WithCalendarIntervalSchedule(g => g.WithInterval(every, unit));
			}

			scheduler.ScheduleJob(trigger.Build()).GetAwaiter().GetResult();
			logger?.Info(string.Format("Report version clean-up ({0}) scheduled at ({1})", reportSetting.Id, start));
		}
	}
}
