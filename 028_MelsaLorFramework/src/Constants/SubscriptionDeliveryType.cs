/*
 * Subscription delivery targets: email or a file location.
 */
namespace MelsaLor.Framework.Constants
{
    public static class SubscriptionDeliveryType
    {
        public const string Email = "Email";

        public const string FileLocation = "File Location";
    }
}
