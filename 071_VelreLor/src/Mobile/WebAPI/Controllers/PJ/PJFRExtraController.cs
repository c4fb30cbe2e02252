/*
 * Serves the field report extra endpoints under api/fieldreport/extra: list the extras of a field
 * report through the hybrid-connect service or, in v2, a SQL service, fetch one extra by index,
 * delete one, and save one. Each action validates the request context and registers the server. It
 * then registers a connection with a delegate that sets up the service on the shared Unity
 * container, and only then resolves that service. Delete and save run inside
 * ExecuteInPervasiveTransaction and are followed by replicator notifications for the
 * PJF_FIELDREPORTS__EXTRA row; a save also sends one for the subcontractor contact. The response
 * goes out only after those calls return.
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
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web.Http;
    using System.Web.Http.Description;

    /// <summary>
    /// FieldReport Controller
    /// </summary>
    [RoutePrefix("api/fieldreport/extra")]
    [SageLicense("MP")]
    public class PJFRExtraController : PJBaseController
    {
        /// <summary>
        /// Gets the list of Extras from the PJFObservationListDTO.
        /// </summary>
        /// <param name="observationListDTO">The observation list request.</param>
        /// <returns></returns>
        [HttpPost]
        [Route("getbyfieldreportid")]
        [ResponseType(typeof(PJFExtraListAndCount))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {

            ValidateContext(this.HttpRequestContext);
            RegisterServer(this._container);
            RegisterHybridConnectAndDelegateService(this.HttpRequestContext, () =>
            {
                // The delegate applies ServiceConfiguration.PJFRExtraFullService to _container,
                // and ResolveMainService below depends on that setup.
                ServiceConfiguration.PJFRExtraFullService(this._container);
            });

            IPJFRExtraFullService service = this.ResolveMainService();
            // The service result is passed to Ok as returned, with no cast to the
            // PJFExtraListAndCount response type.
            return this.Ok(service.GetListByFieldReport(observationListDTO));
        }

         /// <summary>
        /// Gets the list of Extras from the PJFRObservationListDTO.
        /// </summary>
        [HttpPost]
        [Route("v2/getbyfieldreportid")]
        [ResponseType(typeof(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetList(PJFRObservationListDTO observationListDTO)
        {
            ValidateContext(this.HttpRequestContext);
            RegisterServer(this._container);
            // The v2 list uses the SQL connection registration and IPJFRExtraSQLService in place
            // of hybrid connect, and it takes a PJFRObservationListDTO.
            RegisterSQLConnectAndMainService(this.HttpRequestContext);
            IPJFRExtraSQLService service = this.ResolveMainSQLService();
            return this.Ok(service.GetList(observationListDTO));
        }

        /// <summary>
        /// Gets the PJFRExtra By Extra Index.
        /// </summary>
        /// <param name="extraId">The extra index</param>
        [HttpPost]
        [Route("getbyid")]
        [ResponseType(typeof(PJFRExtraFull))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetByExtraIndex(double extraId)
        {
            ValidateContext(this.HttpRequestContext);
            RegisterServer(this._container);
            RegisterHybridConnectAndDelegateService(this.HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRExtraFullService(this._container);
            });

            IPJFRExtraFullService service = this.ResolveMainService();
            // extraId is bound as a double and looked up through the full service.
            return this.Ok(service.GetByExtraIndex(extraId));
        }

        /// <summary>
        /// Remove the PJFRExtra BY Extra Index
        /// </summary>
        /// <param name="request">The delete request.</param>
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
                ServiceConfiguration.PJFRExtraFullService(this._container);
            });

            var mainService = this.ResolveMainService();

            // we need the Extra for the Replication, once it gets deleted we won't have it anymore
            var observation = mainService.GetByExtraIndex(request.ObservationIndex);

            // The deletion runs only after the extra has been read. This order matters because
            // WaitForRemoveReplication needs its Row_ID and Row_Version, which cannot be read once
            // the row is gone.
            this.ExecuteInPervasiveTransaction(() =>
            {
                mainService.Remove(request);
            });

            // this will wait for the syncEngine / replicator to process our remove changes
            this.WaitForRemoveReplication(observation);

            // Returns 200 with no body, matching ResponseType(void).
            return this.Ok();
        }

        /// <summary>
        /// Save the specified Project Management Extra
        /// This Save Supports INSERT, UPDATE, CLONE operations
        /// </summary>
        /// <param name="fullEntity"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("save")]
        [ResponseType(typeof(PJFRExtraFull))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Save(PJFRExtraFull fullEntity)
        {
            ValidateContext(this.HttpRequestContext);
            RegisterServer(this._container);
            RegisterHybridConnectAndDelegateService(this.HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRExtraFullService(this._container);
            });

            IPJFRExtraFullService mainService = this.ResolveMainService();
            PJFRExtraFull result = null;
            PJFRExtraFull dbEntity = null;

            // A null Extra or an Extra_Index of 0 skips the lookup and leaves dbEntity null, which
            // makes the replicator notification an Insert. Example: Extra_Index 5 loads the stored
            // extra first and yields Update if a row is found.
            if (fullEntity.Extra != null && fullEntity.Extra.Extra_Index != 0)
            {
                dbEntity = mainService.GetByExtraIndex(fullEntity.Extra.Extra_Index);
            }

            // The stored copy above is read before this save, so the replicator receives the
            // subcontractor contact from before the save rather than the overwritten one.
            result = this.ExecuteInPervasiveTransaction(() =>
            {
                return mainService.Save(fullEntity);
            });

            // Uses the saved result for the new row identity and dbEntity for the prior state.
            this.WaitForSaveReplication(result, dbEntity);

            return this.Ok(result);
        }

        /// <summary>
        /// Registers the SQL connection with a delegate that applies
        /// SQLServiceConfiguration.PJFRExtraSQLService to _container; ResolveMainSQLService reads
        /// from it.
        /// </summary>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            this.RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.PJFRExtraSQLService(this._container);
            });
        }

        /// <summary>
        /// Relies on an earlier registration in the same action, because it resolves straight from
        /// the shared container.
        /// </summary>
        IPJFRExtraFullService ResolveMainService()
        {
            return this._container.Resolve<IPJFRExtraFullService>();
        }

        IPJFRExtraSQLService ResolveMainSQLService()
        {
            return this._container.Resolve<IPJFRExtraSQLService>();
        }

        /// <summary>
        /// Obtains the notifier and optional timeout through ClosePervasiveAndGetReplicator under
        /// the name ReplicatorWaitTimeout_FieldReport. It then reports a Delete for the
        /// PJF_FIELDREPORTS__EXTRA row, using the identity captured before removal.
        /// </summary>
        private void WaitForRemoveReplication(PJFRExtraFull observation)
        {
            IReplicatorNotificationService notificationSvc;
            int? replicatorTimeout;

            this.ClosePervasiveAndGetReplicator(out notificationSvc, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");
            notificationSvc.NotifyReplicator("PJF_FIELDREPORTS__EXTRA", observation.Extra.Row_ID, observation.Extra.Row_Version, ReplicatorAction.Delete, replicatorTimeout);
        }

        /// <summary>
        /// Runs two notifications in parallel, one for the extra row and one for the subcontractor
        /// contact, and returns once both have completed.
        /// </summary>
        private void WaitForSaveReplication(PJFRExtraFull result, PJFRExtraFull dbEntity)
        {
            IReplicatorNotificationService notificationSvc;
            int? replicatorTimeout;

            this.ClosePervasiveAndGetReplicator(out notificationSvc, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

            using (var tEvent = new Task(() =>
            {
                // Insert when no stored copy existed before the save, otherwise Update; the row ID
                // and version come from the saved result.
                notificationSvc.NotifyReplicator("PJF_FIELDREPORTS__EXTRA", result.Extra.Row_ID, result.Extra.Row_Version, dbEntity == null ? ReplicatorAction.Insert : ReplicatorAction.Update, replicatorTimeout);
            }))
            using (var tContactValSub = new Task(() =>
            {
                // On an insert dbEntity is null, so the previous contact passed is null; a missing
                // Subcontractor on either side also yields null.
                this.NotifyReplicatorForPJContact(notificationSvc, dbEntity?.Subcontractor?.PJDocumentContact, result?.Subcontractor?.PJDocumentContact, replicatorTimeout);
            }))
            {
                // Neither task runs before Start. WaitAll blocks until both finish and surfaces
                // any failure as an AggregateException, and the using blocks dispose the tasks
                // afterwards.
                tEvent.Start();
                tContactValSub.Start();

                Task.WaitAll(tEvent, tContactValSub);
            }
        }
    }
}
