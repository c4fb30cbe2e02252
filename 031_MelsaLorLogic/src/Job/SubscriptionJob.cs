/*
 * Rebuilds the scheduler's delivery jobs and triggers from the subscription store each time this
 * job runs. Execute marks every active subscription as scheduled and saves that status. For each
 * of those subscriptions it replaces any stored job keyed by the subscription id with a durable
 * SubscriptionDeliveryJob carrying that id, then passes it to ScheduleTriggerByRecurrenceType.
 * That method picks one trigger builder, first by RecurrenceType and then by RecurrencePattern.
 * Each builder takes its start from SubscriptionSchedulerUtil.CalculateStartDateUtc, or works it
 * out per weekday, reads its interval from RecurrencePatternSetting, and schedules only if its
 * trigger key is not already present. Finally, jobs belonging to expired subscriptions are
 * deleted.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using Quartz;
using MelsaLor.Logic.SubscriptionLogic;
using MelsaLor.Logging;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Logic.Job
{
    /// <summary>
    /// Every logger call uses the null-conditional operator, so all logging is skipped when logger
    /// is null.
    /// </summary>
    public class SubscriptionJob : ScheduledJob
    {
        #region constructors

        public SubscriptionJob() { }
        public SubscriptionJob(IExtensibilityFactory extensibility) : base(extensibility) { }

        #endregion

        #region Job

        /// <summary>
        /// Runs synchronously: each Quartz call is blocked on with GetAwaiter().GetResult(), so
        /// every delete, add and schedule finishes before the next subscription starts. Schedule
        /// status is saved before any job is built, so a subscription is marked scheduled even if
        /// building its trigger fails later.
        /// </summary>
        public override void Execute(IJobExecutionContext context)
        {
            var scheduler = context.Scheduler;
            var jobGroupName = Globals.SubscriptionScheduler;
            // Get all active subscriptions and mark them as scheduled
            var subscriptions = Repository.GetAllActiveSubscriptions();

            // IsScheduled is set on the loaded objects and the whole list is written back in one
            // call; the same list then drives the loop below.
            subscriptions.ForEach(g => g.IsScheduled = true);
            var result = Repository.UpdateSubscriptionScheduleStatuses(subscriptions);

            logger?.Info(string.Format("Found ({0}) subscriptions", subscriptions.Count));

            // Create subscription job for each active subscription
            foreach (var subscription in subscriptions)
            {
                // The job name is the subscription id inside the subscription scheduler group, so
                // each subscription has at most one delivery job, and the expiry cleanup below
                // finds it with the same key.
                var jobKey = new JobKey(subscription.Id.ToString(), jobGroupName);
                if (scheduler.CheckExists(jobKey).GetAwaiter().GetResult())
                {
                    // In Quartz, deleting a job also deletes the triggers attached to it, so the
                    // trigger-existence checks in the builders normally find nothing and a fresh
                    // trigger is built from the current settings.
                    var del = scheduler.DeleteJob(jobKey).GetAwaiter().GetResult();
                }

                logger?.Info(string.Format("Job created for subscription ({0})", subscription.Id));

                // StoreDurably is required because the job is added before any trigger exists, and
                // Quartz rejects AddJob for a non-durable job that has no trigger. The delivery
                // job gets the subscription id from its job data under Globals.SubscriptionId.
                var job = JobBuilder.Create<SubscriptionDeliveryJob>()
                    .StoreDurably()
                    .WithIdentity(jobKey)
                    .UsingJobData(Globals.SubscriptionId, subscription.Id.ToString())
                    .Build();

                // With replace set to true, an existing definition under this key is overwritten
                // instead of raising an error.
                scheduler.AddJob(job, true).GetAwaiter().GetResult();

                ScheduleTriggerByRecurrenceType(scheduler, subscription, job);
            }

            // cleanup expired subscriptions
            var expiredSubscriptions = Repository.GetAllExpiredSubscriptions();
            // Expired subscriptions are handled after the active ones, so a subscription that is
            // in both lists loses the job that was just built for it.
            foreach (var expiredSubscription in expiredSubscriptions)
            {
                // Uses the same key scheme as above; DeleteJob also removes the triggers of the
                // expired subscription.
                var jobKey = new JobKey(expiredSubscription.Id.ToString(), jobGroupName);
                if (scheduler.CheckExists(jobKey).GetAwaiter().GetResult())
                {
                    logger?.Info(string.Format("Delete job for subscription ({0})", expiredSubscription.Id));
                    scheduler.DeleteJob(jobKey).GetAwaiter().GetResult();
                }
            }
        }

        #endregion
        #region Trigger

        /// <summary>
        /// Order matters: RecurrenceType is checked first. RecurrencePattern picks the builder only
        /// when the type is none of Hourly, SingleMinute, None, Hour, Daily, Weekly, Monthly or
        /// Quarterly. A pattern other than Daily, Weekly or Yearly falls through to the
        /// selected-days builder.
        /// </summary>
        private void ScheduleTriggerByRecurrenceType(IScheduler scheduler, Subscription subscription, IJobDetail job)
        {
            // Any exception raised while building or scheduling is caught and dropped here, for
            // example an unknown time zone id, a key missing from RecurrencePatternSetting or a
            // failed enum parse. Execute then goes on to the next subscription. This one may be
            // left with its stored job and no trigger, or, in the per-weekday builder, only some
            // of its day triggers.
            try
            {

                #region Condition
                if (subscription.RecurrenceType == SubscriptionRecurrentType.Hourly ||
                    subscription.RecurrenceType == SubscriptionRecurrentType.SingleMinute)
                {
                    Trigger_Minute_WithRecurrenceSchedule(scheduler, subscription, job);
                    return;
                }

                if (subscription.RecurrenceType == SubscriptionRecurrentType.None)
                {
                    Trigger_None_WithRecurrenceSchedule(scheduler, subscription, job);
                    return;
                }

                if (subscription.RecurrenceType == SubscriptionRecurrentType.Hour)
                {
                    Trigger_Hours_WithRecurrenceSchedule(scheduler, subscription, job);
                    return;
                }

                if (subscription.RecurrenceType == SubscriptionRecurrentType.Daily ||
                    subscription.RecurrenceType == SubscriptionRecurrentType.Weekly)
                {
                    Trigger_Day_Week_WithRecurrenceSchedule(scheduler, subscription, job);
                    return;
                }

                if (subscription.RecurrenceType == SubscriptionRecurrentType.Monthly ||
                    subscription.RecurrenceType == SubscriptionRecurrentType.Quarterly)
                {
                    Trigger_Month_Quarter_WithRecurrenceSchedule(scheduler, subscription, job);
                    return;
                }

                #endregion

                #region Condition

                if (subscription.RecurrencePattern == SubscriptionRecurrentPattern.Daily)
                {
                    Trigger_AllDay_WithRecurrenceSchedule(scheduler, subscription, job);
                    return;
                }

                if (subscription.RecurrencePattern == SubscriptionRecurrentPattern.Weekly)
                {
                    Trigger_NonWorkingDay_WithRecurrenceSchedule(scheduler, subscription, job);
                    return;
                }

                if (subscription.RecurrencePattern == SubscriptionRecurrentPattern.Yearly)
                {
                    Trigger_WorkingDay_WithRecurrenceSchedule(scheduler, subscription, job);
                    return;
                }

                // Reached only when neither the type nor the pattern matched above; this builder
                // counts in months.
                Trigger_SelectedDays_WithRecurrenceSchedule(scheduler, subscription, job);

                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates a separate trigger for each selected weekday. Each one repeats every
        /// WeekInterval weeks from that day's first occurrence at StartTime, in the subscriber's
        /// zone. Settings are unboxed with direct casts, so the stored values must be a boxed int
        /// and a string; any other type throws InvalidCastException.
        /// </summary>
        private void Trigger_NonWorkingDay_WithRecurrenceSchedule(IScheduler scheduler, Subscription subscription, IJobDetail job)
        {
            var interval = (int)subscription.RecurrencePatternSetting[Globals.RecurrencePatternWeekInterval];
            var days = (string)subscription.RecurrencePatternSetting[Globals.RecurrencePatternDaysOfWeek];
            // Spaces are removed before splitting, so a value such as "Monday, Friday" becomes the
            // names Monday and Friday. Enum.Parse is case-sensitive here and throws on any name
            // that is not a TelteraDayOfWeek member, including the empty entry left by a trailing
            // comma.
            var selectedDaysText = Regex.Replace(days, " ", "");
            var selectedDays = selectedDaysText.Split(',').ToList();
            var allSelectedDays = selectedDays.Select(g => (TelteraDayOfWeek)Enum.Parse(typeof(TelteraDayOfWeek), g));
            // System.DayOfWeek is converted to TelteraDayOfWeek by name, so the two enums must
            // share member names.
            var startDay = (TelteraDayOfWeek)Enum.Parse(typeof(TelteraDayOfWeek), subscription.StartDate.DayOfWeek.ToString(), true);
            // FindSystemTimeZoneById throws for a zone id the host does not know, and that
            // exception ends up in the caller's catch.
            var timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);
            var utcNow = DateTime.UtcNow;
            // Evaluated once, using the current UTC time, before the loop starts, and shared by
            // every weekday in it.
            var needToRun = SubscriptionSchedulerUtil.CheckSubscriptionNeedRunInThePast(subscription, utcNow);

            foreach (var selectedDay in allSelectedDays)
            {
                // The key is id_DayName in a group named after the id. Each weekday therefore gets
                // its own trigger, and a day listed twice hits the existence check and is skipped
                // the second time.
                var triggerId = string.Format("{0}_{1}", subscription.Id.ToString(), selectedDay.ToString());
                var triggerKey = new TriggerKey(triggerId, subscription.Id.ToString());

                if (!scheduler.CheckExists(triggerKey).GetAwaiter().GetResult())
                {
                    // Moves the start date forward to the first occurrence of the selected weekday
                    // on or after StartDate. For example, if the selected day's value is 2 less
                    // than the start day's, the date falls 5 days after StartDate.
                    var date = subscription.StartDate.AddDays(((int)selectedDay - (int)startDay + 7) % 7);
                    // The time of day comes from StartTime with seconds set to zero. The new
                    // DateTime has Kind Unspecified, which ConvertTimeToUtc accepts and reads as
                    // wall-clock time in timeZoneInfo. Example: Monday 09:30 in a zone at UTC+2
                    // with no daylight saving becomes Monday 07:30 UTC.
                    date = new DateTime(date.Year, date.Month, date.Day, subscription.StartTime.Hour,
                        subscription.StartTime.Minute, 0);
                    var startDate = TimeZoneInfo.ConvertTimeToUtc(date, timeZoneInfo);

                    // A start in the past with needToRun false is moved forward by
                    // CalculateStartDateUtc. It receives a temporary Subscription whose
                    // StartDateUtc is this weekday's UTC start and whose LastSuccessfulRunDate is
                    // the current local time, and it is given no logger.
                    if (startDate < utcNow && !needToRun)
                    {
                        startDate = SubscriptionSchedulerUtil.CalculateStartDateUtc(new Subscription
                        {
                            Id = subscription.Id,
                            StartDateUtc = startDate,
                            LastSuccessfulRunDate = DateTime.Now,
                            RecurrenceType = subscription.RecurrenceType,
                            RecurrencePattern = subscription.RecurrencePattern,
                            RecurrencePatternSetting = subscription.RecurrencePatternSetting
                        }, null);
                    }
                    else if (startDate < utcNow)
                    {
                        // Only the first weekday whose start is in the past keeps that past start
                        // when needToRun is true. Clearing the flag sends every later past weekday
                        // through the branch above instead.
                        needToRun = false;
                    }

                    // The weekly interval is counted in timeZoneInfo. StartAt receives the UTC
                    // DateTime through the implicit conversion to DateTimeOffset.
                    var trigger = TriggerBuilder.Create()
                                    .WithIdentity(triggerKey)
                                    .WithCalendarIntervalSchedule(g => g.WithIntervalInWeeks(interval).InTimeZone(timeZoneInfo))
                                    .StartAt(startDate)
                                    .ForJob(job)
                                    .Build();
                    var schedule = scheduler.ScheduleJob(trigger).GetAwaiter().GetResult();
                    logger?.Info(string.Format("Subscription ({0}) Scheduled to Start and will run at ({1})"
                       , subscription.Id, trigger.GetNextFireTimeUtc()));
                }
            }
        }

        /// <summary>
        /// Builds one trigger keyed by the subscription id as both name and group, and leaves an
        /// existing one untouched. With UseDayOfWeek set, the cron text is Globals.CronFormatDay
        /// filled with minute, hour, Month, a three-letter day name and WeekOfMonth. Otherwise a
        /// calendar schedule repeats every YearInterval years.
        /// </summary>
        private void Trigger_WorkingDay_WithRecurrenceSchedule(IScheduler scheduler, Subscription subscription, IJobDetail job)
        {
            var triggerKey = new TriggerKey(subscription.Id.ToString(), subscription.Id.ToString());
            if (scheduler.CheckExists(triggerKey).GetAwaiter().GetResult()) { return; }

            var isAdjusted = false;
            var timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);

            var trigger = TriggerBuilder.Create()
                            .WithIdentity(triggerKey)
                            .ForJob(job);

            // The start always comes from CalculateStartDateUtc with the real logger. Both
            // branches below read the result as UTC.
            var adjustDate = SubscriptionSchedulerUtil.CalculateStartDateUtc(subscription, logger);

            var hasSelectedDays = (bool)subscription.RecurrencePatternSetting[Globals.RecurrencePatternUseDayOfWeek];
            if (hasSelectedDays)
            {
                // isAdjusted is set only in the day-of-week branch, so the plain yearly interval
                // never logs the adjustment message.
                if (adjustDate != subscription.StartDateUtc)
                {
                    isAdjusted = true;
                }

                // With TimeSpan.Zero the clock value of adjustDate is taken as UTC. The
                // constructor throws if adjustDate has Kind Local and the machine's offset is not
                // zero.
                var startDateTimeVal = new DateTimeOffset(adjustDate, TimeSpan.Zero);
                var weekOfMonth = (int)subscription.RecurrencePatternSetting[Globals.RecurrencePatternWeekOfMonth];
                var month = (int)subscription.RecurrencePatternSetting[Globals.RecurrencePatternMonth];
                // The day name is cut to its first three letters for the cron text, so a member
                // named Wednesday would give Wed. Substring throws for any name shorter than three
                // characters.
                var dayOfWeek = ((TelteraDayOfWeek)subscription.RecurrencePatternSetting[Globals.RecurrencePatternDayOfWeek]).ToString().Substring(0, 3);

                var cron = string.Format(Globals.CronFormatDay, subscription.StartTime.Minute, subscription.StartTime.Hour, month, dayOfWeek, weekOfMonth);

                // The cron fields are evaluated in timeZoneInfo; StartAt only sets the earliest
                // instant at which the cron may fire.
                trigger = trigger.WithCronSchedule(cron, g => g.InTimeZone(timeZoneInfo))
                                    .StartAt(startDateTimeVal);
            }
            else
            {
                var years = (int)subscription.RecurrencePatternSetting[Globals.RecurrencePatternYearInterval];
                var startDateTimeVal = new DateTimeOffset(adjustDate, TimeSpan.Zero);
                trigger = trigger.WithCalendarIntervalSchedule(g => g.WithIntervalInYears(years).InTimeZone(timeZoneInfo))
                                    .StartAt(startDateTimeVal);
            }

            ITrigger finalTrigger = trigger.Build();
            scheduler.ScheduleJob(finalTrigger).GetAwaiter().GetResult();

            if (isAdjusted)
            {
                logger?.Info(string.Format("Subscription ({0}) Original Start Date: ({1}) is not a working day => adjusted to nearest next run in the future"
                   , subscription.Id, subscription.StartDateUtc, finalTrigger.GetNextFireTimeUtc()));
            }
            logger?.Info(string.Format("Subscription ({0}) Scheduled to Start and will run at ({1})"
                   , subscription.Id, finalTrigger.GetNextFireTimeUtc()));
        }

        /// <summary>
        /// Builds the single month-based trigger for every pattern the other pattern builders do
        /// not take. MonthInterval is read for both branches. With UseDayOfWeek, it is the last
        /// argument to Globals.CronFormat, after minute, hour, StartMonth, the three-letter day
        /// name, WeekOfMonth and StartDate's year. Without it, the trigger repeats every
        /// MonthInterval months from the adjusted start.
        /// </summary>
        private void Trigger_SelectedDays_WithRecurrenceSchedule(IScheduler scheduler, Subscription subscription, IJobDetail job)
        {
            var triggerKey = new TriggerKey(subscription.Id.ToString(), subscription.Id.ToString());
            if (scheduler.CheckExists(triggerKey).GetAwaiter().GetResult()) { return; }

            var isAdjusted = false;
            var timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);

            var trigger = TriggerBuilder.Create()
                            .WithIdentity(triggerKey)
                            .ForJob(job);
            var adjustDate = SubscriptionSchedulerUtil.CalculateStartDateUtc(subscription, logger);
            // Unlike in the yearly builder, isAdjusted is worked out before the branch, so a start
            // moved by CalculateStartDateUtc is logged in both branches.
            if (adjustDate != subscription.StartDateUtc)
            {
                isAdjusted = true;
            }

            var hasSelectedDays = (bool)subscription.RecurrencePatternSetting[Globals.RecurrencePatternUseDayOfWeek];
            var interval = (int)subscription.RecurrencePatternSetting[Globals.RecurrencePatternMonthInterval];
            if (hasSelectedDays)
            {
                var startDateTimeVal = new DateTimeOffset(adjustDate, TimeSpan.Zero);
                var weekOfMonth = (int)subscription.RecurrencePatternSetting[Globals.RecurrencePatternWeekOfMonth];
                var dayOfWeek = ((TelteraDayOfWeek)subscription.RecurrencePatternSetting[Globals.RecurrencePatternDayOfWeek]).ToString().Substring(0, 3);
                var startMonth = (int)subscription.RecurrencePatternSetting[Globals.RecurrencePatternStartMonth];
                var cron = string.Format(Globals.CronFormat, subscription.StartTime.Minute, subscription.StartTime.Hour, startMonth, dayOfWeek, weekOfMonth, subscription.StartDate.Year, interval);

                trigger = trigger.WithCronSchedule(cron, g => g.InTimeZone(timeZoneInfo))
                                    .StartAt(startDateTimeVal);
            }
            else
            {
                var startDateTimeVal = new DateTimeOffset(adjustDate, TimeSpan.Zero);
                trigger = trigger.WithCalendarIntervalSchedule(g => g.WithIntervalInMonths(interval).InTimeZone(timeZoneInfo))
                                    .StartAt(startDateTimeVal);
            }

            ITrigger finalTrigger = trigger.Build();
            scheduler.ScheduleJob(finalTrigger).GetAwaiter().GetResult();

            if (isAdjusted)
            {
                logger?.Info(string.Format("Subscription ({0}) Original Start Date: ({1}) is not a working day => adjusted to nearest next run in the future"
                   , subscription.Id, subscription.StartDateUtc, finalTrigger.GetNextFireTimeUtc()));
            }
            logger?.Info(string.Format("Subscription ({0}) Scheduled to Start and will run at ({1})"
              , subscription.Id, finalTrigger.GetNextFireTimeUtc()));
        }

        /// <summary>
        /// When EveryWeekday is set, the subscription goes to the hours builder, which reads
        /// HoursOfDay rather than DayInterval. Otherwise one calendar trigger repeats every
        /// DayInterval days from the adjusted start. The start is computed before the existence
        /// check, so it is thrown away when the trigger already exists.
        /// </summary>
        private void Trigger_AllDay_WithRecurrenceSchedule(IScheduler scheduler, Subscription subscription, IJobDetail job)
        {
            var everyWeekday = (bool)subscription.RecurrencePatternSetting[Globals.RecurrencePatternEveryWeekday];
            if (everyWeekday)
            {
                Trigger_Hours_WithRecurrenceSchedule(scheduler, subscription, job);
                return;
            }

            var triggerKey = new TriggerKey(subscription.Id.ToString(), subscription.Id.ToString());
            var timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);
            var interval = (int)subscription.RecurrencePatternSetting[Globals.RecurrencePatternDayInterval];

            var adjustDate = SubscriptionSchedulerUtil.CalculateStartDateUtc(subscription, logger);
            var startDateTimeVal = new DateTimeOffset(adjustDate, TimeSpan.Zero);

            if (!scheduler.CheckExists(triggerKey).GetAwaiter().GetResult())
            {
                ITrigger trigger = TriggerBuilder.Create()
                               .WithIdentity(triggerKey)
                               .WithCalendarIntervalSchedule(g => g.WithIntervalInDays(interval).InTimeZone(timeZoneInfo))
                               .StartAt(startDateTimeVal)
                               .ForJob(job)
                               .Build();
                DateTimeOffset ft = scheduler.ScheduleJob(trigger).GetAwaiter().GetResult();
                logger?.Info(string.Format("Subscription ({0}) Scheduled to Start and will run at ({1})"
                   , subscription.Id, trigger.GetNextFireTimeUtc()));
            }
        }

        /// <summary>
        /// Hourly repeats every 60 minutes; SingleMinute repeats every minute. Both use a daily
        /// time-interval schedule in the subscriber's zone.
        /// </summary>
        private void Trigger_Minute_WithRecurrenceSchedule(IScheduler scheduler, Subscription subscription, IJobDetail job)
        {
            var triggerKey = new TriggerKey(subscription.Id.ToString(), subscription.Id.ToString());
            var timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);

            // No daily start or end time is set, so the interval runs inside Quartz's default
            // daily window. The computed start is read as UTC through the zero offset.
            var adjustDate = SubscriptionSchedulerUtil.CalculateStartDateUtc(subscription, logger);
            var startDateTimeVal = new DateTimeOffset(adjustDate, TimeSpan.Zero);

            if (!scheduler.CheckExists(triggerKey).GetAwaiter().GetResult())
            {
                // Example: Hourly gives a 60-minute interval, so consecutive fires are an hour
                // apart in the subscriber's zone, while SingleMinute gives fires one minute apart.
                ITrigger trigger = TriggerBuilder.Create()
                               .WithIdentity(triggerKey)
                               .WithDailyTimeIntervalSchedule(g => g.WithIntervalInMinutes(subscription.RecurrenceType == SubscriptionRecurrentType.Hourly ? 60 : 1).InTimeZone(timeZoneInfo))
                               .StartAt(startDateTimeVal)
                               .ForJob(job)
                               .Build();
                scheduler.ScheduleJob(trigger).GetAwaiter().GetResult();
                logger?.Info(string.Format("Subscription ({0}) Scheduled to Start and will run at ({1})"
                   , subscription.Id, trigger.GetNextFireTimeUtc()));
            }
        }

        /// <summary>
        /// One-off delivery. A repeat count of 0 means the trigger fires once, at the hour and
        /// minute of the computed UTC start. The schedule is evaluated in UTC.
        /// </summary>
        private void Trigger_None_WithRecurrenceSchedule(IScheduler scheduler, Subscription subscription, IJobDetail job)
        {
            var triggerKey = new TriggerKey(subscription.Id.ToString(), subscription.Id.ToString());

            // The same UTC value supplies both the StartAt instant and the daily hour and minute.
            // Example: a computed start of 14:30 UTC sets the daily time to 14:30, evaluated in
            // UTC, so the single fire is at 14:30 UTC on or after that date.
            var startDate = SubscriptionSchedulerUtil.CalculateStartDateUtc(subscription, logger);
            var startDateTimeVal = new DateTimeOffset(startDate, TimeSpan.Zero);

            if (!scheduler.CheckExists(triggerKey).GetAwaiter().GetResult())
            {
                ITrigger trigger = TriggerBuilder.Create()
                               .WithIdentity(triggerKey)
                               .WithDailyTimeIntervalSchedule(g => g.StartingDailyAt(TimeOfDay.HourAndMinuteOfDay(startDate.Hour, startDate.Minute)).WithRepeatCount(0).InTimeZone(TimeZoneInfo.Utc))
                               .StartAt(startDateTimeVal)
                               .ForJob(job)
                               .Build();
                DateTimeOffset ft = scheduler.ScheduleJob(trigger).GetAwaiter().GetResult();

                logger?.Info(string.Format("Subscription ({0}) Scheduled to Start and will run at ({1})"
                   , subscription.Id, trigger.GetNextFireTimeUtc()));
            }
        }

        /// <summary>
        /// Single id-keyed trigger whose hour step is read directly from the HoursOfDay setting,
        /// unboxed as int. Example: a value of 4 spaces the fires four hours apart inside the daily
        /// window, in the subscriber's zone. The all-day builder also reaches this method when
        /// EveryWeekday is set.
        /// </summary>
        private void Trigger_Hours_WithRecurrenceSchedule(IScheduler scheduler, Subscription subscription, IJobDetail job)
        {
            var triggerKey = new TriggerKey(subscription.Id.ToString(), subscription.Id.ToString());
            var timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);

            var startDate = SubscriptionSchedulerUtil.CalculateStartDateUtc(subscription, logger);
            var startDateTimeVal = new DateTimeOffset(startDate, TimeSpan.Zero);

            if (!scheduler.CheckExists(triggerKey).GetAwaiter().GetResult())
            {
                ITrigger trigger = TriggerBuilder.Create()
                               .WithIdentity(triggerKey)
                               .WithDailyTimeIntervalSchedule(g => g.WithIntervalInHours((int)subscription.RecurrencePatternSetting[Globals.RecurrencePatternHoursOfDay]).InTimeZone(timeZoneInfo))
                               .StartAt(startDateTimeVal)
                               .ForJob(job)
                               .Build();
                DateTimeOffset ft = scheduler.ScheduleJob(trigger).GetAwaiter().GetResult();
                logger?.Info(string.Format("Subscription ({0}) Scheduled to Start and will run at ({1})"
                   , subscription.Id, trigger.GetNextFireTimeUtc()));
            }
        }

        /// <summary>
        /// Monthly repeats every month and Quarterly every 3 months. Both are calendar intervals
        /// counted in the subscriber's zone from the computed start.
        /// </summary>
        private void Trigger_Month_Quarter_WithRecurrenceSchedule(IScheduler scheduler, Subscription subscription, IJobDetail job)
        {
            var triggerKey = new TriggerKey(subscription.Id.ToString(), subscription.Id.ToString());
            var timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);
            var repeatMonth = 1;
            if (subscription.RecurrenceType == SubscriptionRecurrentType.Quarterly)
            {
                repeatMonth = 3;
            }

            var startDate = SubscriptionSchedulerUtil.CalculateStartDateUtc(subscription, logger);
            var startDateTimeVal = new DateTimeOffset(startDate, TimeSpan.Zero);

            if (!scheduler.CheckExists(triggerKey).GetAwaiter().GetResult())
            {
                ITrigger trigger = TriggerBuilder.Create()
                               .WithIdentity(triggerKey)
                               .WithCalendarIntervalSchedule(g => g.WithIntervalInMonths(repeatMonth).InTimeZone(timeZoneInfo))
                               .StartAt(startDateTimeVal)
                               .ForJob(job)
                               .Build();
                scheduler.ScheduleJob(trigger).GetAwaiter().GetResult();
                logger?.Info(string.Format("Subscription ({0}) Scheduled to Start and will run at ({1})"
                   , subscription.Id, trigger.GetNextFireTimeUtc()));
            }
        }

        /// <summary>
        /// Daily steps 1 day and Weekly steps 7 days. A week is expressed as a 7-day calendar
        /// interval in the subscriber's zone, starting from the computed UTC start.
        /// </summary>
        private void Trigger_Day_Week_WithRecurrenceSchedule(IScheduler scheduler, Subscription subscription, IJobDetail job)
        {
            var triggerKey = new TriggerKey(subscription.Id.ToString(), subscription.Id.ToString());
            var timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);
            var interval = 1;
            if (subscription.RecurrenceType == SubscriptionRecurrentType.Weekly)
            {
                interval = 7;
            }

            var startDate = SubscriptionSchedulerUtil.CalculateStartDateUtc(subscription, logger);
            var startDateTimeVal = new DateTimeOffset(startDate, TimeSpan.Zero);

            if (!scheduler.CheckExists(triggerKey).GetAwaiter().GetResult())
            {
                ITrigger trigger = TriggerBuilder.Create()
                               .WithIdentity(triggerKey)
                               .WithCalendarIntervalSchedule(g => g.WithIntervalInDays(interval).InTimeZone(timeZoneInfo))
                               .StartAt(startDateTimeVal)
                               .ForJob(job)
                               .Build();
                scheduler.ScheduleJob(trigger).GetAwaiter().GetResult();
                logger?.Info(string.Format("Subscription ({0}) Scheduled to Start and will run at ({1})"
                   , subscription.Id, trigger.GetNextFireTimeUtc()));
            }
        }
        #endregion
    }
}
