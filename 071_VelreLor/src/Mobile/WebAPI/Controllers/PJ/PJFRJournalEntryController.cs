/*
 * Exposes journal entry endpoints for field reports. Each action opens with ValidateContext and
 * RegisterServer, then registers a service in _container before resolving it. The v2 list endpoint
 * uses the SQL journal entry service. Lookup by index, list by field report, save and remove use
 * the hybrid full service, which is registered inside a delegate. Save and Remove run their write
 * inside ExecuteInPervasiveTransaction and then notify the replicator about the
 * PJF_FIELDREPORTS__JOURNAL_ENTRY row, with a timeout read under the field report key.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using Microsoft.Practices.Unity;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.Models;
using Sage.Business.CRE.JobCost;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    /// <summary>
    /// Routes sit under api/fieldreport/journal and use the same field report permission and API
    /// group as the field report endpoints.
    /// </summary>
    [RoutePrefix("api/fieldreport/journal")]
    [SageLicense("MP")]
    public class PJFRJournalEntryController : PJBaseController
    {
        [HttpPost, Route("getbyid"), ResponseType(typeof(VelreLor.AccountingCore.Entities.PJFRJournalEntryFull)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetByJournalEntryIndex(double journalEntryId)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRJournalEntryFullService(_container);
            });

            // ResolveMainService is called only after the delegate above has been handed the
            // registration of the full journal entry service.
            var service = ResolveMainService();
            return Ok(service.GetByJournalEntryIndex(journalEntryId));
        }


        [HttpPost, Route("getbyfieldreportid"), ResponseType(typeof(VelreLor.AccountingCore.Entities.PJFJournalEntryListAndCount)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetListByFieldReport(VelreLor.AccountingCore.DTO.PJFObservationListDTO observationListDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRJournalEntryFullService(_container);
            });

            var service = ResolveMainService();
            return Ok(service.GetListByFieldReport(observationListDTO));
        }

        /// <summary>
        /// Version two of the list under the v2 route reads through the SQL service. It returns the
        /// enhanced list type instead of the list-and-count entity that the hybrid endpoint
        /// returns.
        /// </summary>
        [HttpPost, Route("v2/getbyfieldreportid"), ResponseType(typeof(Sage.ALLAREL.dbo.PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.EnhancedList)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetList(VelreLor.AccountingCore.DTO.PJFRObservationListDTO observationListDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var service = ResolveMainSQLService();
            return Ok(service.GetList(observationListDTO));
        }


        [HttpPost, Route("deletebyid"), ResponseType(typeof(void)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
        public IHttpActionResult Remove(VelreLor.AccountingCore.DTO.PJFObservationDeleteDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRJournalEntryFullService(_container);
            });

            var mainService = ResolveMainService();
            // The entry is read before removal so its Row_ID and Row_Version are still available
            // for the Delete notification. If no entry is returned, the null-conditional access in
            // WaitForRemoveReplication passes nulls instead of throwing.
            var observation = mainService.GetByJournalEntryIndex(request.ObservationIndex);

            ExecuteInPervasiveTransaction(() =>
            {
                mainService.Remove(request);
            });
            WaitForRemoveReplication(observation);
            return this.Ok();
        }
        [HttpPost, Route("save"), ResponseType(typeof(VelreLor.AccountingCore.Entities.PJFRJournalEntryFull)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
        public IHttpActionResult Save(PJFRJournalEntryFull request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRJournalEntryFullService(_container);
            });

            var mainService = ResolveMainService();

            // The action is decided from the incoming index before Save runs. A
            // Journal_Entry_Index of exactly 0 means a new entry and gives Insert, while an index
            // of 15, for example, gives Update. Unlike the field report save, no stored record is
            // read to make this choice.
            var action = request.JournalEntry.Journal_Entry_Index.Equals(0d) ? ReplicatorAction.Insert : ReplicatorAction.Update;
            // The saved result, not the request, supplies the row identity for the notification.
            var result = ExecuteInPervasiveTransaction(() => mainService.Save(request));
            WaitForSaveReplication(result, action);
            return Ok(result);
        }

        /// <summary>
        /// Registers the SQL journal entry service in _container for the v2 list endpoint, which
        /// then resolves it through ResolveMainSQLService.
        /// </summary>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.PJFRJournalEntrySQLService(_container);
            });
        }

        /// <summary>
        /// Resolves the full journal entry service from _container; callers run the matching
        /// registration step earlier in the same action.
        /// </summary>
        private IPJFRJournalEntryFullService ResolveMainService()
        {
            return _container.Resolve<IPJFRJournalEntryFullService>();
        }

        private IPJFRJournalEntrySQLService ResolveMainSQLService()
        {
            return _container.Resolve<IPJFRJournalEntrySQLService>();
        }

        /// <summary>
        /// Gets the replicator and timeout first, then sends a Delete for the entry that was
        /// captured before removal.
        /// </summary>
        private void WaitForRemoveReplication(PJFRJournalEntryFull observation)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(out replicatorNotificationService, out replicatorTimeout,
                "ReplicatorWaitTimeout_FieldReport");

            replicatorNotificationService.NotifyReplicator(
                "PJF_FIELDREPORTS__JOURNAL_ENTRY",
                observation?.JournalEntry?.Row_ID, observation?.JournalEntry?.Row_Version,
                ReplicatorAction.Delete, replicatorTimeout);
        }

        /// <summary>
        /// Sends a single notification with the action chosen by the caller. Unlike the field
        /// report save, no contact notification is sent and nothing runs in parallel.
        /// </summary>
        private void WaitForSaveReplication(PJFRJournalEntryFull result,
            ReplicatorAction action)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(out replicatorNotificationService,
                out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

            replicatorNotificationService.NotifyReplicator(
                        "PJF_FIELDREPORTS__JOURNAL_ENTRY",
                        result?.JournalEntry?.Row_ID, result?.JournalEntry?.Row_Version,
                        action, replicatorTimeout);
        }
    }
}
