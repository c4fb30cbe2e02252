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
        CustomRecurrence = 8
    }
}
