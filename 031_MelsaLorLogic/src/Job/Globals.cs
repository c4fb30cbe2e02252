namespace MelsaLor.Logic.Job
{
    /// <summary>
    /// Keys of a subscription's recurrence settings and job data, and the cron formats of the
    /// yearly (minute, hour, month, day of week, week of month) and monthly (minute, hour, start
    /// month, day of week, week of month, start year, month interval) schedules.
    /// </summary>
    public static class Globals
    {
        public const string SubscriptionId = "SubscriptionId";
        public const string SubscriptionScheduler = "SubscriptionScheduler";
        public const string RecurrencePatternDayInterval = "DayInterval";
        public const string RecurrencePatternDayOfWeek = "DayOfWeek";
        public const string RecurrencePatternDaysOfWeek = "DaysOfWeek";
        public const string RecurrencePatternEveryWeekday = "EveryWeekday";
        public const string RecurrencePatternHoursOfDay = "HoursOfDay";
        public const string RecurrencePatternMonth = "Month";
        public const string RecurrencePatternMonthInterval = "MonthInterval";
        public const string RecurrencePatternStartMonth = "StartMonth";
        public const string RecurrencePatternUseDayOfWeek = "UseDayOfWeek";
        public const string RecurrencePatternWeekInterval = "WeekInterval";
        public const string RecurrencePatternWeekOfMonth = "WeekOfMonth";
        public const string RecurrencePatternYearInterval = "YearInterval";
        public const string CronFormatDay = "0 {0} {1} ? {2} {3}#{4}";
        public const string CronFormat = "0 {0} {1} ? {2}/{6} {3}#{4} {5}/1";
    }
}
