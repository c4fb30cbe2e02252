/*
 * Lists five subscription filter keys. Unlike ReportSubscriptionFilterKey, it has
 * DeliveryMethodView in place of DeliveryMethod and no key lookup.
 */
namespace MelsaLor.RDBMS.Constants
{
    public static class SubscriptionFilterKey
    {
        public const string Name = "Name";
        public const string Schedule = "Schedule";
        public const string FilterValueSelection = "FilterValueSelection";
        public const string DeliveryType = "DeliveryType";
        public const string DeliveryMethodView = "DeliveryMethodView";
    }
}
