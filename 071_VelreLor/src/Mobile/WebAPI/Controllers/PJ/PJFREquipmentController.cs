using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.Diagnostics;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    /// <summary>
    /// Provides access to all the PJ equipment actions
    /// </summary>
    [RoutePrefix("api/fieldreport/equipment")]
    [SageLicense("MP")]
    public class PJFREquipmentController : PJBaseController
    {
        /// <summary>
        /// Gets the Field Report equipment
        /// </summary>
        /// <param name="equipmentId">The equipment index</param>
        /// <returns>The equipment</returns>
        [HttpPost]
        [SagePermission("MP > Field Reports")]
        [Route("getbyid")]
        [ResponseType(typeof(PJFREquipmentFull))]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetByEquipmentIndex(double equipmentId)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterHybridConnectAndDelegateService(HttpRequestContext,
                () => ServiceConfiguration.PJFREquipmentFullService(_container));

            // Obtain the result wanted
            var service = ResolveMainService();
            // equipmentId is passed to the service unchanged, and no check on it is made here.
            return Ok(service.GetByEquipmentIndex(equipmentId));
        }

        /// <summary>
        /// A synchronous method to obtain Equipment list by FRID
        /// </summary>
        /// <param name="observationListDTO">The data DTO</param>
        /// <returns>A list Equipment</returns>
        [Route("v2/getbyfieldreportid")]
        [HttpPost]
        [APIGroup("Project Management - Field Report")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.EnhancedList))]
        [SagePermission("MP > Field Reports")]
        public IHttpActionResult GetList(PJFRObservationListDTO observationListDTO)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterHybridConnectAndDelegateService(HttpRequestContext,
                () => SQLServiceConfiguration.PJFREquipmentSQLService(_container));

            // Obtain the result wanted
            var service = ResolveMainSQLService();
            // Unlike GetPrefillPrevious, which registers through RegisterSQLConnectAndMainService,
            // this action registers the SQL service factory through the hybrid connection.
            return Ok(service.GetList(observationListDTO));
        }


        /// <summary>
        /// A synchronous method to obtain Equipment list by FRID
        /// </summary>
        /// <param name="observationListDTO">The data DTO</param>
        /// <returns>A list Equipment</returns>
        [Route("getbyfieldreportid")]
        [HttpPost]
        [APIGroup("Project Management - Field Report")]
        [ResponseType(typeof(PJFEquipmentListAndCount))]
        [SagePermission("MP > Field Reports")]
        public IHttpActionResult GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterHybridConnectAndDelegateService(HttpRequestContext,
                () => ServiceConfiguration.PJFREquipmentFullService(_container));


            // The second semicolon is an empty statement and has no effect.
            var service = _container.Resolve<IPJFREquipmentFullService>(); ;
            return Ok(service.GetListByFieldReport(observationListDTO));
        }

        /// <summary>
        /// A synchronous method to obtain the "prefill previous" list by FRID
        /// </summary>
        /// <param name="request">The filter data DTO</param>
        /// <returns>A list Equipment</returns>
        [Route("prefillprevious/get")]
        [HttpPost]
        [APIGroup("Project Management - Field Report")]
        [ResponseType(typeof(PJFRObservationPrefillListDTO<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList>))]
        [SagePermission("MP > Field Reports")]
        public IHttpActionResult GetPrefillPrevious(PJFRObservationListDTO request)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterSQLConnectAndMainService(HttpRequestContext);


            // Obtain the result wanted
            var service = ResolveMainSQLService();
            return Ok(service.GetListPreFillPrevious(request));
        }

        /// <summary>
        /// Delete the equipment on PJ
        /// </summary>
        /// <param name="request">The information needed to delete the equipment.</param>
        /// <returns>IHttpActionResult</returns>
        [Route("deletebyid")]
        [HttpPost]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(void))]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Remove(PJFObservationDeleteDTO request)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterHybridConnectAndDelegateService(HttpRequestContext,
                () => ServiceConfiguration.PJFREquipmentFullService(_container));

            // The entity is fetched before the removal so that its Row_ID and Row_Version are
            // still available for the delete replication wait.
            var mainService = ResolveMainService();
            // Obtain the observation that will be deleted later
            PJFREquipmentFull dbEntity = mainService.GetByEquipmentIndex(request.ObservationIndex);

            // Call the service to remove the observation
            ExecuteInPervasiveTransaction(() =>
            {
                // The removal runs inside a Pervasive transaction, so a failure rolls back before
                // any replication wait starts.
                mainService.Remove(request);
            });

            // Wait for the replication
            WaitForRemoveReplication(dbEntity);

            return Ok();
        }

        /// <summary>
        /// Saves an Equipment observation
        /// </summary>
        /// <param name="request">The PJ equipment entry</param>
        /// <returns>The FrEquipment Entity</returns>
        [HttpPost]
        [ResponseType(typeof(PJFREquipmentFull))]
        [SagePermission("MP > Field Reports")]
        [Route("save")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Save(PJFREquipmentSave request)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterHybridConnectAndDelegateService(HttpRequestContext,
                    () => ServiceConfiguration.PJFREquipmentFullService(_container));

            // There is a possibility that the entity doesn't exist, for that reason we
            // need to fetch it, only if exist, inside the same 
            // service context
            var mainService = ResolveMainService();
            // Obtain the result wanted
            PJFREquipmentFull dbEntity = null;
            // Equipment_Index of zero, the default for double, means a new record. dbEntity stays
            // null, and replication is awaited as an Insert.
            if (request.Equipment != null
                && request.Equipment.Equipment_Index != default(double))
                dbEntity = mainService.GetByEquipmentIndex(request.Equipment.Equipment_Index);

            // The fetch of the existing entity happens before this transaction, so dbEntity
            // reflects the state before the save.
            var result = ExecuteInPervasiveTransaction(() =>
            {
                // Call the service to get the result
                return mainService.Save(request);
            });

            // Wait for the result to appear on the database
            WaitForSaveReplication(result, dbEntity);

            // Return the main service
            return Ok(result);
        }

        /// <summary>
        /// Save the pre-fill observations
        /// </summary>
        /// <param name="FRID">The field report parent Id.</param>
        /// <returns>Empty result</returns>
        [Route("prefillprevious/save")]
        [HttpPost]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(void))]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult SavePrefillPrevious(int FRID)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterHybridConnect(HttpRequestContext);

            // Setup the service
            ServiceConfiguration.PJFREquipmentFullService(_container);
            // Both factories are registered directly because this action needs the full service
            // and the prefill service together, while RegisterHybridConnect registers no service
            // delegate.
            SQLServiceConfiguration.PJFREquipmentPrefillService(_container);

            // Resolve the services
            var service = _container.Resolve<IPJFREquipmentFullService>();
            // The list below is read after the prefill transaction commits, so it includes the
            // rows just created.
            var prefillService = _container.Resolve<IPJFREquipmentPrefillService>();

            // Execute all in a transaction
            ExecuteInPervasiveTransaction(() => prefillService.SavePrefillPrevious(FRID));

            // Get the observations to replicate
            var result = service.GetListByFieldReport(new PJFObservationListDTO
            {
                frid = FRID
            });

            // Wait for the synchronization
            WaitForSaveReplication(result.List);

            // Return acknowledge
            return Ok();
        }

        #region Private methods
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request,
                () => SQLServiceConfiguration.PJFREquipmentSQLService(_container));
        }

        private IPJFREquipmentFullService ResolveMainService()
        {
            return _container.Resolve<IPJFREquipmentFullService>();
        }

        private IPJFREquipmentSQLService ResolveMainSQLService()
        {
            return _container.Resolve<IPJFREquipmentSQLService>();
        }

        /// <summary>
        /// Unlike the RFI version, observation and Equipment are dereferenced without null checks.
        /// This requires GetByEquipmentIndex to have returned an entity with Equipment set.
        /// </summary>
        private void WaitForRemoveReplication(PJFREquipmentFull observation)
        {
            // It is important that this code runs BEFORE the the PvSQL connection closes
            ClosePervasiveAndGetReplicator(
                out IReplicatorNotificationService replicatorNotificationService,
                out int? replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

            // Wait for the replication of the equipment item
            replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__EQUIPMENT",
                observation.Equipment.Row_ID, observation.Equipment.Row_Version, ReplicatorAction.Delete, replicatorTimeout);
        }
        /// <summary>
        /// The equipment row and the renting party contact are awaited concurrently. The equipment
        /// notification dereferences result.Equipment directly, so the save must return it
        /// non-null.
        /// </summary>
        private void WaitForSaveReplication(PJFREquipmentFull result, PJFREquipmentFull dbEntity)
        {
            // It is important that this code runs BEFORE the the PvSQL connection closes
            ClosePervasiveAndGetReplicator(
                out IReplicatorNotificationService replicatorNotificationService,
                out int? replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");
            var replicationServices = new Task[]
            {
                // Notify for the observation
                new Task(() => replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__EQUIPMENT",
                    result.Equipment.Row_ID, result.Equipment.Row_Version,
                    dbEntity == null ? ReplicatorAction.Insert : ReplicatorAction.Update,
                    replicatorTimeout)),
                // Notify for the renting party
                new Task(() => NotifyReplicatorForPJContact(replicatorNotificationService,
                        dbEntity?.RentingParty?.PJDocumentContact,
                        result?.RentingParty?.PJDocumentContact,
                        replicatorTimeout))
            };

            // The tasks are created unstarted, so each one has to be started before WaitAll can
            // complete.
            foreach (var service in replicationServices)
            {
                service.Start();
            }

            Task.WaitAll(replicationServices);
        }
        /// <summary>
        /// Every item in the list is reported as an Insert, so this overload must only be used
        /// right after prefill has created the rows.
        /// </summary>
        private void WaitForSaveReplication(System.Collections.Generic.IEnumerable<PJFREquipmentFull> results)
        {
            // It is important that this code runs BEFORE the the PvSQL connection closes
            ClosePervasiveAndGetReplicator(
                out IReplicatorNotificationService replicatorNotificationService,
                out int? replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

            // Parallel.ForEach blocks until all notifications finish. It runs them concurrently so
            // the total wait stays close to one timeout instead of one per item.
            Parallel.ForEach(results, (item) =>
                replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__EQUIPMENT",
                    item?.Equipment?.Row_ID, item?.Equipment?.Row_Version,
                    ReplicatorAction.Insert, replicatorTimeout)
            );
        }
        #endregion Private methods
    }
}
