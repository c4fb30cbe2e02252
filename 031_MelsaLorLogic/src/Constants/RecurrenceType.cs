using MelsaLor.Framework.Constants;

namespace MelsaLor.Logic
{
    /// <summary>
    /// The recurrence kinds the subscription logic checks, as values of SubscriptionRecurrentType.
    /// </summary>
    public enum RecurrenceType
    {
        OneTime = SubscriptionRecurrentType.ExecuteOnce,
        Daily = SubscriptionRecurrentType.EveryDay,
        Custom = SubscriptionRecurrentType.CustomRecurrence
    }
}
