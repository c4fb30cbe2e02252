namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Schedule choices, including hourly and daily alerts.
    /// </summary>
    public enum SubscriptionRecurrentType
    {
        AlertHourly = 0,
        AlertDaily = 1,
        EveryDay = 2,
        EveryWeekday = 3,
        EveryWeek = 4,
        EveryTwoWeeks = 5,
        EveryMonth = 6,
        EveryQuarter = 7,
        CustomRecurrence = 8,
        Weekends = 9,
        Yearly = 10,
        ExecuteOnce = 11,
        Ondemand = 12,
        None = 13,

        // The same choices under the names the subscription logic and its scheduler use.
        Hourly = AlertHourly,
        Daily = EveryDay,
        Weekdays = EveryWeekday,
        WeekDays = EveryWeekday,
        Weekly = EveryWeek,
        Biweekly = EveryTwoWeeks,
        Monthly = EveryMonth,
        Quarterly = EveryQuarter,
        Customize = CustomRecurrence,

        // The scheduler's every-minute and every-N-hours (HoursOfDay setting) triggers.
        SingleMinute = 14,
        Hour = 15
    }
}
