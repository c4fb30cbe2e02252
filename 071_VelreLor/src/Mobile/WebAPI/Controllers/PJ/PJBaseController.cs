/*
 * Shared helpers for project-document controllers that report changes to a document contact row to
 * a replicator service. NotifyReplicatorForPJContact compares the contact before and after an edit
 * and sends one insert, delete or update notice, or none. ClosePervasiveAndGetReplicator closes
 * Pervasive files, configures and resolves the replicator service from the container, and reads an
 * optional timeout from app settings. Its two out values match the service and timeout parameters
 * of the first method.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Interfaces;
using System.Configuration;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    public abstract class PJBaseController : BaseApiController
    {
        internal void NotifyReplicatorForPJContact(IReplicatorNotificationService replicatorNotificationService, PJDocumentContact initialContact, PJDocumentContact afterContact, int? replicatorTimeout)
        {
            if (initialContact == null && afterContact == null)
            {
                return;
            }
            // Only the after contact exists, so the row was added and is reported as an insert
            // with the new row's ID and version.
            if (initialContact == null && afterContact != null)
            {
                replicatorNotificationService.NotifyReplicator("PJD_DOCUMENT__DOCUMENT_CONTACT", afterContact.Row_ID, afterContact.Row_Version, ReplicatorAction.Insert, replicatorTimeout);
                return;
            }
            if (initialContact != null && afterContact == null)
            {
                replicatorNotificationService.NotifyReplicator("PJD_DOCUMENT__DOCUMENT_CONTACT", initialContact.Row_ID, initialContact.Row_Version, ReplicatorAction.Delete, replicatorTimeout);
                return;
            }
            // Both contacts exist here, and only a changed Contact_ID counts as an update, sent
            // with the after row's ID and version. If the contact is unchanged, nothing is sent.
            if (initialContact.Contact_ID != afterContact.Contact_ID)
            {
                replicatorNotificationService.NotifyReplicator("PJD_DOCUMENT__DOCUMENT_CONTACT", afterContact.Row_ID, afterContact.Row_Version, ReplicatorAction.Update, replicatorTimeout);
            }
        }

        internal void ClosePervasiveAndGetReplicator(out IReplicatorNotificationService replicatorNotificationService, out int? replicatorTimeout, string settingName)
        {
            _container.Resolve<IPervasiveConnect>().CloseFiles();
            SQLServiceConfiguration.ReplicatorNotificationService(_container);
            replicatorNotificationService = _container.Resolve<IReplicatorNotificationService>();
            // A missing or non-numeric setting leaves the timeout null instead of throwing. For
            // example, "30" gives 30.
            if (!int.TryParse(ConfigurationManager.AppSettings[settingName], out int t))
            {
                int? r = null;
                replicatorTimeout = r;
            }
            else
            {
                replicatorTimeout = t;
            }
        }

    }
}
