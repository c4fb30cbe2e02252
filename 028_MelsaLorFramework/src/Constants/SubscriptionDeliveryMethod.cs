/*
 * Delivery method names in display form, followed by lower-case copies of the same four names. The
 * two sets must stay in step, for example "Send to disk" and "send to disk".
 */
namespace MelsaLor.Framework.Constants
{
    public static class SubscriptionDeliveryMethod
    {
        public const string Attachment = "Attachment";

        public const string EmbeddedHTML = "Embedded HTML";

        public const string Link = "Link";

        public const string SendToDisk = "Send to disk";

        //Lower case
        public const string Attachment_Lower = "attachment";

        public const string EmbeddedHTML_Lower = "embedded html";

        public const string Link_Lower = "link";

        public const string SendToDisk_Lower = "send to disk";

    }
}
