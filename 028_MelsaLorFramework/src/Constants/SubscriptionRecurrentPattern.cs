namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Repeat pattern of a subscription.
    /// </summary>
    public enum SubscriptionRecurrentPattern
    {
        Daily = 0,
        Weekly = 1,
        Monthly = 2,
        Yearly = 3,
        SpecificDay = 4,
        SpecificDayRecurrenceMonths = 5,
        SpecificDayOrdinalRecurrenceMonths = 6,
        SpecificDayOrdinalRecurrenceYears = 7,

        // The same patterns under the names the subscription logic and its scheduler use.
        DaysInterval = Daily,
        Days = Daily,
        WeeksInterval = Weekly,
        Weeks = Weekly,
        Hours = Weekly,
        MonthsInterval = Monthly,
        Minutes = Monthly,
        YearsInterval = Yearly,
        Seconds = Yearly
    }
}
