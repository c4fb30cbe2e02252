/*
 * Exposes field-report visitor endpoints as POST routes under one prefix, guarded by the license
 * and permission attributes. Every action validates the request context and registers the server,
 * then registers a service into the shared _container before resolving it. Lookups use the full
 * visitor service, except the v2 list, which goes through a separate SQL service. Save and Remove
 * perform their write via ExecuteInPervasiveTransaction, then wait for replicator notifications
 * covering the visitor row and, on save, its three contacts as well.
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
using static Sage.ALLAREL.dbo.PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS;
using System;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    /// <summary>
    /// Target Route="api/fieldreport/visitor".
    /// </summary>
    [RoutePrefix("api/fieldreport/visitor")]
    [SageLicense("MP")]
    public class PJFRVisitorController : PJBaseController
    {        
        /// <summary>
        /// Get a PJFRVisitorFull by Visitor ID
        /// </summary>
        /// <param name="visitorId"></param>
        /// <returns></returns>
        [HttpPost]
        [SagePermission("MP > Field Reports")]
        [Route("getbyid")]
        [APIGroup("Project Management - Field Report")]        
        [ResponseType(typeof(PJFRVisitorFull))]
        public IHttpActionResult GetByVisitorIndex(double visitorId)
        {
            // Setup order matters: the delegate gives the base method the registration of
            // IPJFRVisitorFullService, and ResolveMainService below can only find what has been
            // registered by this point.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRVisitorFullService(_container);
            });

            IPJFRVisitorFullService mainService = ResolveMainService();
            // The double id is passed as is to the service, and its result is returned with a 200
            // status.
            var result = mainService.GetByVisitorIndex(visitorId);
            return Ok(result);
        }

        /// <summary>
        /// Get a Visitor List by Field Report ID
        /// </summary>
        /// <param name="observationListDTO"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getbyfieldreportid")]
        [ResponseType(typeof(PJFVisitorListAndCount))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]        
        public IHttpActionResult GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRVisitorFullService(_container);
            });

            // This resolves the same interface as ResolveMainService, just inline.
            IPJFRVisitorFullService mainService = _container.Resolve<IPJFRVisitorFullService>();
            // The cast requires the service result to be this exact list-and-count type at
            // runtime; otherwise InvalidCastException is thrown.
            var result = (PJFVisitorListAndCount)mainService.GetListByFieldReport(observationListDTO);
            return Ok(result);
        }

        /// <summary>
        /// Get the list of PJFRVisitorWithContactsEnhanced for a specified Observation Key and Observation Type.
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
            // Unlike the other actions, this one uses the SQL registration path and
            // IPJFRVisitorSQLService, with no transaction or replication step afterwards.
            RegisterSQLConnectAndMainService(HttpRequestContext);

            IPJFRVisitorSQLService engineService = ResolveMainSQLService();
            var result = engineService.GetList(observationListDTO);
            return Ok(result);
        }

        /// <summary>
        /// Remove Visitor from Observation.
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
                ServiceConfiguration.PJFRVisitorFullService(_container);
            });

            IPJFRVisitorFullService mainService = ResolveMainService();
            // The visitor is fetched before removal, with ObservationIndex serving as the visitor
            // index, so its row id and version can still be reported after deletion. If the lookup
            // yields nothing, the null-conditional reads in WaitForRemoveReplication pass nulls
            // instead of throwing.
            PJFRVisitorFull dbEntity = mainService.GetByVisitorIndex(request.ObservationIndex);
            // The notification waits until this call returns, so a removal that throws is never
            // reported.
            ExecuteInPervasiveTransaction(() => mainService.Remove(request));
            WaitForRemoveReplication(dbEntity);            
            return Ok();
        }

        /// <summary>
        /// Save the Visitor
        /// </summary>
        /// <param name="visitor"></param>        
        [HttpPost]
        [Route("save")]
        [ResponseType(typeof(PJFRVisitorFull))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Save(PJFRVisitorFull visitor)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRVisitorFullService(_container);
            });

            IPJFRVisitorFullService mainService = ResolveMainService();
            PJFRVisitorFull dbEntity = null;
            // A null Visitor or a Visitor_Index of 0 is treated as new: dbEntity stays null and t1
            // sends Insert. For example, index 0 gives Insert, while index 15 loads the stored
            // visitor and gives Update when the lookup returns one.
            if (visitor.Visitor != null && visitor.Visitor.Visitor_Index != 0)
            {
                dbEntity = mainService.GetByVisitorIndex(visitor.Visitor.Visitor_Index);   // if Index was given, look for original to be used in replication
            }
            // The saved entity returned here, not the incoming request, supplies the row id and
            // version used by the notifications.
            var result = ExecuteInPervasiveTransaction<PJFRVisitorFull>(() => mainService.Save(visitor));
            WaitForSaveReplication(result, dbEntity);
            return Ok(result);
        }

        /// <summary>
        /// Registers IPJFRVisitorSQLService into _container through the base method's delegate,
        /// which ResolveMainSQLService relies on.
        /// </summary>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.PJFRVisitorSQLService(_container);
            });
        }
        /// <summary>
        /// Used only after the hybrid registration has run in the calling action.
        /// </summary>
        private IPJFRVisitorFullService ResolveMainService()
        {
            return _container.Resolve<IPJFRVisitorFullService>();
        }
        private IPJFRVisitorSQLService ResolveMainSQLService()
        {
            return _container.Resolve<IPJFRVisitorSQLService>();
        }

        /// <summary>
        /// Sends one Delete notification for the visitor row. A null observation or Visitor turns
        /// into null id and version arguments rather than an exception.
        /// </summary>
        private void WaitForRemoveReplication(PJFRVisitorFull observation)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(out replicatorNotificationService, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");
            replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__VISITOR", observation?.Visitor?.Row_ID, observation?.Visitor?.Row_Version, VelreLor.AccountingCore.Enums.ReplicatorAction.Delete, replicatorTimeout);
        }
        /// <summary>
        /// All four tasks share one notification service and one timeout. t1 sends Insert or Update
        /// for the visitor row depending on whether a prior entity was loaded. t2 to t4 pair the
        /// old and new VisitingCompany, PersonVisited and InternalFollowUpContact contacts, with
        /// the old side null for a new visitor.
        /// </summary>
        private void WaitForSaveReplication(PJFRVisitorFull result, PJFRVisitorFull dbEntity)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(out replicatorNotificationService, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

            // Launch 4 replication notifications in multiple threads so they run in parallel.
            using (var t1 = new Task(() =>
                    replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__VISITOR", result?.Visitor?.Row_ID, result?.Visitor?.Row_Version, dbEntity == null ? VelreLor.AccountingCore.Enums.ReplicatorAction.Insert : VelreLor.AccountingCore.Enums.ReplicatorAction.Update, replicatorTimeout)
                    ))
            using (var t2 = new Task(() =>
                    NotifyReplicatorForPJContact(replicatorNotificationService, dbEntity?.VisitingCompany?.PJDocumentContact, result?.VisitingCompany?.PJDocumentContact, replicatorTimeout)
                    ))
            using (var t3 = new Task(() =>
                    NotifyReplicatorForPJContact(replicatorNotificationService, dbEntity?.PersonVisited?.PJDocumentContact, result?.PersonVisited?.PJDocumentContact, replicatorTimeout)))
            using (var t4 = new Task(() =>
                    NotifyReplicatorForPJContact(replicatorNotificationService, dbEntity?.InternalFollowUpContact?.PJDocumentContact, result?.InternalFollowUpContact?.PJDocumentContact, replicatorTimeout)
                    ))
            {
                // Start notification threads
                t1.Start();
                // Each task stays idle until started. The remaining starts follow t1 immediately
                // so the notifications can run concurrently.
                t2.Start();
                t3.Start();
                // The request thread then blocks in Task.WaitAll until all four finish, and any
                // task failure surfaces as an AggregateException. The tasks are disposed on
                // leaving the using blocks.
                t4.Start();

                // Wait for all notifications.
                Task.WaitAll(new[] { t1, t2, t3, t4 });
            }
        }
    }
}
