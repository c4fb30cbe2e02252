/*
 * Exposes field-report material endpoints as POST routes under one prefix, guarded by the license
 * and permission attributes. Each action calls ValidateContext and RegisterServer first, then
 * registers a service into the shared _container and resolves it from there. Reads go through the
 * full material service, except the v2 list, which uses a separate SQL service. Save and Remove
 * run their write through ExecuteInPervasiveTransaction and then wait on replicator notifications:
 * one for the material row on remove, and on save also one for each of three contacts.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using static Sage.ALLAREL.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS;
using System;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    /// <summary>
    /// Target Route="api/fieldreport/material".
    /// </summary>
    [RoutePrefix("api/fieldreport/material")]
    [SageLicense("MP")]
    public class PJFRMaterialController : PJBaseController
    {        
        /// <summary>
        /// Get a PJFRMaterialFull by Material ID
        /// </summary>
        /// <param name="materialId"></param>
        /// <returns></returns>
        [HttpPost]
        [SagePermission("MP > Field Reports")]
        [Route("getbyid")]
        [APIGroup("Project Management - Field Report")]        
        [ResponseType(typeof(PJFRMaterialFull))]
        public IHttpActionResult GetByMaterialIndex(double materialId)
        {
            // The same setup order opens every full-service action. The delegate hands the base
            // method the registration of IPJFRMaterialFullService in _container, so the Resolve
            // call below must stay after this step.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRMaterialFullService(_container);
            });
            IPJFRMaterialFullService mainService = _container.Resolve<IPJFRMaterialFullService>();
            // The double id goes straight to the service, and whatever it returns is sent back in
            // a 200 response.
            var result = mainService.GetByMaterialIndex(materialId);
            return Ok(result);
        }

        /// <summary>
        /// Get a Material List by Field Report ID
        /// </summary>
        /// <param name="observationListDTO"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getbyfieldreportid")]
        [ResponseType(typeof(PJFMaterialListAndCount))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]        
        public IHttpActionResult GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRMaterialFullService(_container);
            });
            IPJFRMaterialFullService mainService = _container.Resolve<IPJFRMaterialFullService>();
            // The explicit cast throws InvalidCastException if the service returns any other
            // runtime type, rather than passing that object through. This is the type the
            // ResponseType attribute advertises.
            var result = (PJFMaterialListAndCount)mainService.GetListByFieldReport(observationListDTO);
            return Ok(result);
        }
        
        /// <summary>
        /// Get the list of PJFRMaterialEnhanced for a specified Observation Key and Observation Type.
        /// </summary>
        /// <param name="observationListDTO"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("v2/getbyfieldreportid")]
        [ResponseType(typeof(EnhancedList))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetList(PJFRObservationListDTO observationListDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // The v2 list takes the SQL registration path instead of the hybrid one and resolves
            // IPJFRMaterialsSQLService. No transaction or replication step follows.
            RegisterSQLConnectAndMainService(HttpRequestContext);

            IPJFRMaterialsSQLService engineService = ResolveMainSQLService();
            var result = engineService.GetList(observationListDTO);
            return Ok(result);
        }

        /// <summary>
        /// Remove Material from Observation.
        /// </summary>
        /// <param name="request"></param>        
        [HttpPost]
        [SagePermission("MP > Field Reports")]
        [Route("deletebyid")]
        [APIGroup("Project Management - Field Report")]
        [ResponseType(typeof(void))]
        public IHttpActionResult Remove(PJFObservationDeleteDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRMaterialFullService(_container);
            });
            IPJFRMaterialFullService mainService = _container.Resolve<IPJFRMaterialFullService>();
            // The entity is read before removal, with ObservationIndex used as the material index,
            // so its Row_ID and Row_Version are still available for the delete notification after
            // the row is gone. WaitForRemoveReplication reads Material directly, so this lookup is
            // expected to return an entity with Material set.
            PJFRMaterialFull dbEntity = mainService.GetByMaterialIndex(request.ObservationIndex);
            // The replication wait runs only after the transaction call returns, so a removal that
            // throws never reaches the notification.
            ExecuteInPervasiveTransaction(() => mainService.Remove(request));
            WaitForRemoveReplication(dbEntity);            
            return Ok();
        }

        /// <summary>
        /// Save the Material
        /// </summary>
        /// <param name="material"></param>        
        [HttpPost]
        [Route("save")]
        [ResponseType(typeof(PJFRMaterialFull))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Save(PJFRMaterialFull material)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRMaterialFullService(_container);
            });
            IPJFRMaterialFullService mainService = _container.Resolve<IPJFRMaterialFullService>();
            PJFRMaterialFull dbEntity = null;
            // A missing Material or an index of 0 marks a new record: dbEntity stays null and the
            // save later notifies Insert. For example, Material_Index 0 gives Insert, while 42
            // loads the stored entity and gives Update if the lookup finds one.
            if (material.Material != null && material.Material.Material_Index != 0)
            {
                dbEntity = mainService.GetByMaterialIndex(material.Material.Material_Index);   // if Index was given, look for original to be used in replication
            }
            // The generic overload returns the saved entity, and its Row_ID and Row_Version feed
            // the notifications, not those of the incoming request.
            var result = ExecuteInPervasiveTransaction<PJFRMaterialFull>(() => mainService.Save(material));
            WaitForSaveReplication(result, dbEntity);
            return Ok(result);
        }

        /// <summary>
        /// This is the SQL-path counterpart of the hybrid registration. It hands the base method a
        /// delegate that registers IPJFRMaterialsSQLService into _container for
        /// ResolveMainSQLService.
        /// </summary>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.PJFRMaterialsSQLService(_container);
            });
        }
        /// <summary>
        /// Call this only after RegisterSQLConnectAndMainService, as GetList does.
        /// </summary>
        private IPJFRMaterialsSQLService ResolveMainSQLService()
        {
            return _container.Resolve<IPJFRMaterialsSQLService>();
        }

        /// <summary>
        /// Sends a single Delete notification for the material row, using the id and version
        /// captured before removal. The timeout is whatever ClosePervasiveAndGetReplicator supplies
        /// for the field-report key.
        /// </summary>
        private void WaitForRemoveReplication(PJFRMaterialFull observation)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(out replicatorNotificationService, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");
            replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__MATERIAL", observation.Material.Row_ID, observation.Material.Row_Version, VelreLor.AccountingCore.Enums.ReplicatorAction.Delete, replicatorTimeout);
        }
        /// <summary>
        /// The notification service and timeout are obtained once and shared by all four tasks. t1
        /// reports the material row as Insert when no prior entity was loaded and as Update
        /// otherwise. t2 to t4 each pass the old and new copy of one contact (PurchasedFrom,
        /// ReceivedBy, FreightCompany), and the old copy is null on insert. Null-conditional access
        /// turns a missing part of either entity into null arguments instead of throwing.
        /// </summary>
        private void WaitForSaveReplication(PJFRMaterialFull result, PJFRMaterialFull dbEntity)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(out replicatorNotificationService, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

            // Launch 4 replication notifications in multiple threads so they run in parallel.
            using (var t1 = new Task(() =>
                    replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__MATERIAL", result?.Material?.Row_ID, result?.Material?.Row_Version, dbEntity == null ? VelreLor.AccountingCore.Enums.ReplicatorAction.Insert : VelreLor.AccountingCore.Enums.ReplicatorAction.Update, replicatorTimeout)
                    ))
            using (var t2 = new Task(() =>
                    NotifyReplicatorForPJContact(replicatorNotificationService, dbEntity?.PurchasedFrom?.PJDocumentContact, result?.PurchasedFrom?.PJDocumentContact, replicatorTimeout)
                    ))
            using (var t3 = new Task(() =>
                    NotifyReplicatorForPJContact(replicatorNotificationService, dbEntity?.ReceivedBy?.PJDocumentContact, result?.ReceivedBy?.PJDocumentContact, replicatorTimeout)))
            using (var t4 = new Task(() =>
                    NotifyReplicatorForPJContact(replicatorNotificationService, dbEntity?.FreightCompany?.PJDocumentContact, result?.FreightCompany?.PJDocumentContact, replicatorTimeout)
                    ))
            {
                // Start notification threads
                t1.Start();
                // Tasks built with new Task do not run until started. Starting all four back to
                // back lets them overlap on the default scheduler.
                t2.Start();
                t3.Start();
                // Task.WaitAll blocks the request thread until every task ends and rethrows any
                // failure wrapped in an AggregateException. The using blocks then dispose the
                // finished tasks.
                t4.Start();

                // Wait for all notifications.
                Task.WaitAll(new[] { t1, t2, t3, t4 });
            }
        }
    }
}
