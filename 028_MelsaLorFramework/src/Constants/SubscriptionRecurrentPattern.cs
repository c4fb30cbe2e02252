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
        Yearly = 3
    }
}
