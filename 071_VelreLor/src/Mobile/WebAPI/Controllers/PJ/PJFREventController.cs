/*
 * Serves the field report event endpoints under api/fieldreport/event: fetch one event by index,
 * list the events of a field report through either the hybrid-connect service or, in v2, a SQL
 * service, delete an event, and save one. Every action first validates the request context and
 * registers the server. It then registers a connection together with a delegate that sets up the
 * service on the shared Unity container, and only after that resolves the service from the
 * container. Delete and save run inside ExecuteInPervasiveTransaction. The controller then calls
 * ClosePervasiveAndGetReplicator and notifies the replicator with the row ID and version of the
 * affected rows, and it answers only after those notify calls return.
 */
namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    using Microsoft.Practices.Unity;
    using VelreLor.AccountingCore.BusinessEntity;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums;
    using VelreLor.AccountingServiceConfiguration;
    using VelreLor.AccountingServices.Interfaces.Service.Common;
    using VelreLor.AccountingServices.Interfaces.Service.PJ;
    using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
    using VelreLor.AccountingServices.Services;
    using VelreLor.LicenseAdmin.Infrastructure.Services;
    using VelreLor.Mobile.RolesProviderService;
    using VelreLor.Mobile.WebAPI.Attributes;
    using VelreLor.Mobile.WebAPI.Helpers;
    using VelreLor.Mobile.WebAPI.Services;
    using VelreLor.Mobile.WebAPI.Services.Configuration;
    using Sage.MINOVIO.DataConnectionProvider;
    using Sage.ALLAREL.dbo;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;

    /// <summary>
    /// FieldReport Controller
    /// </summary>
    [RoutePrefix("api/fieldreport/event")]
    [SageLicense("MP")]
    public class PJFREventController : PJBaseController
    {
        /// <summary>
        /// Gets the by existing id
        /// </summary>
        /// <param name="eventIndex">The event index.</param>
        /// <returns></returns>
        [HttpPost]
        [Route("getbyid")]
        [ResponseType(typeof(PJFREventFull))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetByEventIndex(double eventIndex)
        {
            ValidateContext(this.HttpRequestContext);
            RegisterServer(this._container);
            // The delegate applies ServiceConfiguration.PJFREventFullService to _container, and
            // the resolve two lines down relies on the container having been set up through this
            // call.
            RegisterHybridConnectAndDelegateService(this.HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFREventFullService(this._container);
            });

            var service = this.ResolveMainService();
            // eventIndex is bound as a double, and the service result is handed to Ok unchanged.
            return this.Ok(service.GetByEventIndex(eventIndex));
        }

        /// <summary>
        /// Gets the list of Events from the PJFObservationListDTO.
        /// </summary>
        /// <param name="observationListDTO">The observation list request.</param>
        /// <returns></returns>
        [HttpPost]
        [Route("getbyfieldreportid")]
        [ResponseType(typeof(PJFEventListAndCount))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            ValidateContext(this.HttpRequestContext);
            RegisterServer(this._container);
            RegisterHybridConnectAndDelegateService(this.HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFREventFullService(this._container);
            });

            IPJFREventFullService service = this._container.Resolve<IPJFREventFullService>();
            // The explicit cast gives the response the PJFEventListAndCount type named in
            // ResponseType; if the service ever returned another runtime type, the cast would
            // throw InvalidCastException.
            return this.Ok((PJFEventListAndCount)service.GetListByFieldReport(observationListDTO));
        }

        /// <summary>
        /// Gets the list of Events from the PJFObservationListDTO.
        /// </summary>
        [HttpPost]
        [Route("v2/getbyfieldreportid")]
        [ResponseType(typeof(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.EnhancedList))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetList(PJFRObservationListDTO observationListDTO)
        {
            ValidateContext(this.HttpRequestContext);
            RegisterServer(this._container);
            // This v2 action registers the SQL connection instead of hybrid connect, resolves
            // IPJFREventSQLService, and takes a PJFRObservationListDTO rather than a
            // PJFObservationListDTO.
            RegisterSQLConnectAndMainService(this.HttpRequestContext);
            IPJFREventSQLService service = this.ResolveMainSQLService();
            return this.Ok(service.GetList(observationListDTO));
        }

        /// <summary>
        /// Remove the specified by id.
        /// </summary>
        /// <param name="request">The delete request.</param>
        /// <returns></returns>
        [HttpPost]
        [ResponseType(typeof(void))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [Route("deletebyid")]
        public IHttpActionResult Remove(PJFObservationDeleteDTO request)
        {
            ValidateContext(this.HttpRequestContext);
            RegisterServer(this._container);
            RegisterHybridConnectAndDelegateService(this.HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFREventFullService(this._container);
            });

            var mainService = this.ResolveMainService();

            // we need the Event for the Replication, once it gets deleted we won't have it anymore
            var observation = mainService.GetByEventIndex(request.ObservationIndex);

            // The replicator is notified only after this call returns, using the Row_ID and
            // Row_Version captured by the lookup above.
            this.ExecuteInPervasiveTransaction(() =>
            {
                mainService.Remove(request);
            });

            // this will wait for the syncEngine/replicator to process our remove changes
            this.WaitForRemoveReplication(observation);

            // Returns 200 with no body, matching ResponseType(void).
            return this.Ok();
        }

        /// <summary>
        /// Save the specified Project Management Event
        /// This Save Supports INSERT, UPDATE, CLONE operations
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost]
        [ResponseType(typeof(PJFREventFull))]
        [SagePermission("MP > Field Reports")]
        [Route("save")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Save(PJFREventFull request)
        {
            ValidateContext(this.HttpRequestContext);
            RegisterServer(this._container);
            RegisterHybridConnectAndDelegateService(this.HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFREventFullService(this._container);
            });

            IPJFREventFullService mainService = this._container.Resolve<IPJFREventFullService>();

            PJFREventFull dbEntity = null;
            // Only a request whose Event is non-null with a non-zero Event_Index is looked up.
            // Otherwise dbEntity stays null, and WaitForSaveReplication reports an Insert.
            // Example: Event_Index 0 gives Insert, while Event_Index 17 loads the stored row and
            // gives Update if a row comes back.
            if (request.Event != null && request.Event.Event_Index != 0)
            {
                // this will be used to determine if we are performing an INSERT
                // or an UPDATE. We need this after we've called the save method.
                dbEntity = mainService.GetByEventIndex(request.Event.Event_Index);
            }

            // The lookup must come before this save, because the pre-save entity supplies both the
            // insert-or-update choice and the previous contacts passed to the replicator.
            var result = this.ExecuteInPervasiveTransaction(() =>
            {
                return mainService.Save(request);
            });

            // The saved result supplies the new Row_ID and Row_Version, and dbEntity supplies the
            // state from before the save.
            this.WaitForSaveReplication(result, dbEntity);

            return this.Ok(result);
        }

        /// <summary>
        /// Registers the SQL connection with a delegate that applies
        /// SQLServiceConfiguration.PJFREventSQLService to _container; ResolveMainSQLService reads
        /// that registration.
        /// </summary>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            this.RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.PJFREventSQLService(this._container);
            });
        }

        /// <summary>
        /// Resolves from the shared container, so it relies on a Register call made earlier in the
        /// same action.
        /// </summary>
        IPJFREventFullService ResolveMainService()
        {
            return this._container.Resolve<IPJFREventFullService>();
        }

        IPJFREventSQLService ResolveMainSQLService()
        {
            return this._container.Resolve<IPJFREventSQLService>();
        }

        /// <summary>
        /// Gets the notification service and an optional timeout from
        /// ClosePervasiveAndGetReplicator, passing it the name ReplicatorWaitTimeout_FieldReport.
        /// It then sends a Delete notification for the PJF_FIELDREPORTS__EVENT row, using the
        /// version read before the delete.
        /// </summary>
        private void WaitForRemoveReplication(PJFREventFull observation)
        {
            IReplicatorNotificationService notificationSvc;
            int? replicatorTimeout;

            this.ClosePervasiveAndGetReplicator(out notificationSvc, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");
            notificationSvc.NotifyReplicator("PJF_FIELDREPORTS__EVENT", observation.Event.Row_ID, observation.Event.Row_Version, ReplicatorAction.Delete, replicatorTimeout);
        }

        /// <summary>
        /// Sends three replicator notifications in parallel, for the event row, the employee
        /// contact and the party-involved contact, and returns once all three have finished.
        /// </summary>
        private void WaitForSaveReplication(PJFREventFull result, PJFREventFull dbEntity)
        {
            IReplicatorNotificationService notificationSvc;
            int? replicatorTimeout;

            this.ClosePervasiveAndGetReplicator(out notificationSvc, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

            using (var tEvent = new Task(() =>
            {
                // The action is Insert when no stored entity was found before the save and Update
                // otherwise, with the row ID and version taken from the saved result.
                notificationSvc.NotifyReplicator("PJF_FIELDREPORTS__EVENT", result.Event.Row_ID, result.Event.Row_Version, dbEntity == null ? ReplicatorAction.Insert : ReplicatorAction.Update, replicatorTimeout);
            }))
            using (var tContactEmp = new Task(() =>
            {
                // Null-conditional access passes null for any missing level, so on an insert the
                // previous contact is always null and only the new contact, if any, is sent.
                this.NotifyReplicatorForPJContact(notificationSvc, dbEntity?.Employee?.PJDocumentContact, result?.Employee?.PJDocumentContact, replicatorTimeout);
            }))
            using (var tContactInvolv = new Task(() =>
            {
                this.NotifyReplicatorForPJContact(notificationSvc, dbEntity?.PartyInvolved?.PJDocumentContact, result?.PartyInvolved?.PJDocumentContact, replicatorTimeout);
            }))
            {
                // Tasks created with new Task run only once Start is called. WaitAll then blocks
                // this request thread and rethrows any task failure wrapped in an
                // AggregateException, and the using blocks dispose the tasks afterwards.
                tEvent.Start();
                tContactEmp.Start();
                tContactInvolv.Start();
                Task.WaitAll(tEvent, tContactEmp, tContactInvolv);
            }
        }
    }
}
