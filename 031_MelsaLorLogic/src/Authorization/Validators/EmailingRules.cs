/*
 * Maps a subscription's delivery settings to the emailing permission switches they need and
 * demands each through AuthorizationService.RequirePermission. The delivery method is checked
 * first; only an attachment goes on to check its export file type. Both values are lower-cased
 * with the invariant culture before being matched against the *_Lower constants, so letter case in
 * the stored text does not change which switch is chosen.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Logic.Authorization.Validators
{
    /// <summary>
    /// The emailing permissions a subscription's delivery needs: its delivery method, and for an
    /// attachment also its file type. Other deliveries (such as to disk) need no emailing right.
    /// </summary>
    public class EmailingRules
    {
        /// <summary>
        /// One shared instance serves every caller; the class keeps no state of its own.
        /// </summary>
        public static EmailingRules Instance { get; } = new EmailingRules();

        public void CheckDeliveryPermissions(Subscription subscription)
        {
            // A null delivery method stays null after ?., matches no case and so demands no
            // emailing right at all.
            switch (subscription.DeliveryMethod?.ToLowerInvariant())
            {
                case SubscriptionDeliveryMethod.Link_Lower:
                    AuthorizationService.RequirePermission(p => p.Emailing.DeliveryMethod.Link);
                    break;
                case SubscriptionDeliveryMethod.EmbeddedHTML_Lower:
                    AuthorizationService.RequirePermission(p => p.Emailing.DeliveryMethod.EmbeddedHTML);
                    break;
                // Example: an attachment exported as Pdf demands DeliveryMethod.Attachment first
                // and then AttachmentType.Pdf.
                case SubscriptionDeliveryMethod.Attachment_Lower:
                    AuthorizationService.RequirePermission(p => p.Emailing.DeliveryMethod.Attachment);
                    CheckAttachmentType(subscription.ExportFileType);
                    break;
            }
        }

        private static void CheckAttachmentType(string fileType)
        {
            // A null or unlisted file type matches no case, so only the attachment delivery right
            // is demanded.
            switch (fileType?.ToLowerInvariant())
            {
                case SubscriptionExportFileType.Word_Lower:
                    AuthorizationService.RequirePermission(p => p.Emailing.AttachmentType.Word);
                    break;
                case SubscriptionExportFileType.Excel_Lower:
                    AuthorizationService.RequirePermission(p => p.Emailing.AttachmentType.Excel);
                    break;
                case SubscriptionExportFileType.Pdf_Lower:
                    AuthorizationService.RequirePermission(p => p.Emailing.AttachmentType.Pdf);
                    break;
                case SubscriptionExportFileType.Csv_Lower:
                    AuthorizationService.RequirePermission(p => p.Emailing.AttachmentType.Csv);
                    break;
                case SubscriptionExportFileType.Xml_Lower:
                    AuthorizationService.RequirePermission(p => p.Emailing.AttachmentType.Xml);
                    break;
                case SubscriptionExportFileType.Json_Lower:
                    AuthorizationService.RequirePermission(p => p.Emailing.AttachmentType.Json);
                    break;
                case SubscriptionExportFileType.Definition_Lower:
                    AuthorizationService.RequirePermission(p => p.Emailing.AttachmentType.Definition);
                    break;
            }
        }
    }
}
