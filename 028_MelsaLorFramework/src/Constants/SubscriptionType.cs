/*
 * Subscription kinds as display strings, pairing subscribed or scheduled with an alert or a
 * reporting item.
 */
namespace MelsaLor.Framework.Constants
{
    public static class SubscriptionType
    {
        public const string SubscribedAlert = "Subscribed Alert";

        public const string SubscribedReportingItem = "Subscribed Reporting Item";

        public const string ScheduledAlert = "Scheduled Alert";

        public const string ScheduledReportingItem = "Scheduled Reporting Item";
    }
}
