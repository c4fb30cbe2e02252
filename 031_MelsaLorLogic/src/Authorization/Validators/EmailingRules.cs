using System;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Resource;

namespace MelsaLor.Logic.Authorization.Validators
{
    /// <summary>
    /// The emailing rules of the current user's role: an e-mailed subscription may use only the
    /// delivery methods, and for attachments the file types, that the role grants.
    /// </summary>
    public class EmailingRules
    {
        public static EmailingRules Instance { get; } = new EmailingRules();

        public void CheckDeliveryPermissions(Subscription subscription)
        {
            if (subscription == null || !subscription.EmailSubscription || AuthorizationService.IsSystemAdmin())
            {
                return;
            }

            var emailing = UserContext.Current?.Permissions?.Emailing;
            var method = subscription.DeliveryMethod?.ToLower();
            var allowed = emailing != null && (
                method == SubscriptionDeliveryMethod.Link_Lower ? emailing.DeliveryMethod.Link
                : method == SubscriptionDeliveryMethod.EmbeddedHTML_Lower ? emailing.DeliveryMethod.EmbeddedHTML
                : method == SubscriptionDeliveryMethod.Attachment_Lower ? emailing.DeliveryMethod.Attachment && IsAttachmentTypeAllowed(emailing.AttachmentType, subscription.ExportFileType ?? subscription.ExportAttachmentType)
                : true);
            if (!allowed)
            {
                throw new TelteraException(Messages.Unauthorized);
            }
        }

        private static bool IsAttachmentTypeAllowed(Framework.Models.Permissions.Emailing.AttachmentType types, string fileType)
        {
            switch (fileType?.ToLower())
            {
                case SubscriptionExportFileType.Word_Lower: return types.Word;
                case SubscriptionExportFileType.Excel_Lower: return types.Excel;
                case SubscriptionExportFileType.Pdf_Lower: return types.Pdf;
                case SubscriptionExportFileType.Csv_Lower: return types.Csv;
                case SubscriptionExportFileType.Xml_Lower: return types.Xml;
                case SubscriptionExportFileType.Json_Lower: return types.Json;
                case SubscriptionExportFileType.Definition_Lower: return types.Definition;
                default: return true;
            }
        }
    }
}
