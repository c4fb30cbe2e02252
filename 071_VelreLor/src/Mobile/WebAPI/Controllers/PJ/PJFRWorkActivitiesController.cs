/*
 * Serves field report work activity records over POST routes: lookup by index, lists by field
 * report, prefill-from-previous lists, save, delete, and a prefill save. Each action validates the
 * request context and registers the server on the shared container. It then registers either a
 * hybrid connection with the full work activities service or a SQL connection with the SQL
 * service, and resolves that service from the container. Writes run inside a Pervasive
 * transaction. Afterwards the private WaitFor helpers close Pervasive, fetch the replicator
 * notification service and its timeout, and notify the replicator about the affected
 * PJF_FIELDREPORTS__WORK_ACTIVITIES rows, blocking until those calls return.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.Business.CRE.JobCost;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    [RoutePrefix("api/fieldreport/workActivities")]
    [SageLicense("MP")]
    public class PJFRWorkActivitiesController : PJBaseController
    {
        [HttpPost]
        [Route("getbyid")]
        [ResponseType(typeof(PJFRWorkActivitiesFull))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetByWorkActivitiesIndex(double WorkActivitiesId)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            // Hybrid-connection routes register the full service through this delegate, and
            // ResolveMainService only works after it has run.
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => AccountingServiceConfiguration.ServiceConfiguration.PJFRWorkActivitiesFullService(_container));

            var mainService = ResolveMainService();
            return Ok(mainService.GetByWorkActivitiesIndex(WorkActivitiesId));
        }

        [HttpPost]
        [Route("v2/getbyfieldreportid")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetList(PJFRWorkActivitiesListDTO observationListDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            // Read-only list routes use the SQL connection and the SQL service rather than the
            // full service.
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var mainService = ResolveMainSQLService();
            return Ok(mainService.GetList(observationListDTO));
        }

        [HttpPost]
        [Route("getbyfieldreportid")]
        [ResponseType(typeof(PJFWorkActivitiesListAndCount))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => AccountingServiceConfiguration.ServiceConfiguration.PJFRWorkActivitiesFullService(_container));

            var mainService = ResolveMainService();
            // The list returned by the service is cast to PJFWorkActivitiesListAndCount; an object
            // of any other runtime type makes the cast throw InvalidCastException.
            return Ok((PJFWorkActivitiesListAndCount)mainService.GetListByFieldReport(observationListDTO));
        }


        [HttpPost]
        [Route("prefillprevious/get")]
        [ResponseType(typeof(PJFRObservationPrefillListDTO<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetPrefillPrevious(PJFRWorkActivitiesListDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var mainService = ResolveMainSQLService();
            return Ok(mainService.GetListPreFillPrevious(request));
        }

        [HttpPost]
        [Route("deletebyid")]
        [ResponseType(typeof(void))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Remove(PJFObservationDeleteDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => AccountingServiceConfiguration.ServiceConfiguration.PJFRWorkActivitiesFullService(_container));

            var mainService = ResolveMainService();
            // The record is read before the delete because its Row_ID and Row_Version are needed
            // afterwards to tell the replicator which row was removed.
            var dbEntity = mainService.GetByWorkActivitiesIndex(request.ObservationIndex);

            // The replicator wait is made only after the transaction call returns, so the delete
            // notice follows the write.
            ExecuteInPervasiveTransaction(() => mainService.Remove(request));
            WaitForRemoveReplication(dbEntity);

            return Ok();
        }

        [HttpPost]
        [Route("save")]
        [ResponseType(typeof(PJFRWorkActivitiesFull))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Save(PJFRWorkActivitiesSave request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => AccountingServiceConfiguration.ServiceConfiguration.PJFRWorkActivitiesFullService(_container));

            var mainService = ResolveMainService();
            PJFRWorkActivitiesFull dbEntity = null;
            // A missing WorkActivities or an index of 0 marks a new record and leaves dbEntity
            // null. WaitForSaveReplication then sends Insert. With an index of, for example, 42,
            // the existing record is loaded first, and the notice becomes Update if that lookup
            // returns a record.
            if (request.WorkActivities != null && request.WorkActivities.Wrk_Activity_Index != 0)
            {
                dbEntity = mainService.GetByWorkActivitiesIndex(request.WorkActivities.Wrk_Activity_Index);
            }

            var result = ExecuteInPervasiveTransaction(() => mainService.Save(request, JCPostingServiceFactory.Instance));
            WaitForSaveReplication(result, dbEntity);
            return Ok(result);
        }

        [HttpPost]
        [Route("prefillprevious/save")]
        [ResponseType(typeof(void))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult SavePrefillPrevious(int FRID)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // This action registers the hybrid connection without a delegate and configures both
            // the prefill SQL service and the full service directly, because it resolves both.
            RegisterHybridConnect(HttpRequestContext);

            SQLServiceConfiguration.PJFRWorkActivitiesPrefillService(_container);
            AccountingServiceConfiguration.ServiceConfiguration.PJFRWorkActivitiesFullService(_container);

            var mainService = _container.Resolve<IPJFRWorkActivitiesFullService>();
            var service = _container.Resolve<IPJFRWorkActivitiesPrefillService>();

            // Only the prefill save runs in the transaction. The records are read back afterwards
            // by the same FRID to learn which rows to wait on.
            ExecuteInPervasiveTransaction(() => service.SavePrefillPrevious(FRID, JCPostingServiceFactory.Instance));

            PJFObservationList<PJFRWorkActivitiesFull> savedRecords = mainService.GetListByFieldReport(new PJFObservationListDTO() { frid = FRID });
            // Every record listed for the field report at this point is reported with the Insert
            // action.
            WaitForSaveReplication(savedRecords.List);

            return Ok();
        }

        /// <summary>
        /// Shared by the SQL-backed routes so they register the same connection and service
        /// configuration.
        /// </summary>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () => SQLServiceConfiguration.PJFRWorkActivitiesSQLService(_container));
        }

        private IPJFRWorkActivitiesFullService ResolveMainService()
        {
            return _container.Resolve<IPJFRWorkActivitiesFullService>();
        }

         /// <summary>
         /// The full name fixes which IPJFRWorkActivitiesSQLService is resolved, since two
         /// BusinessProcess namespaces are imported.
         /// </summary>
         private VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess.IPJFRWorkActivitiesSQLService ResolveMainSQLService()
        {
            return _container.Resolve<VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess.IPJFRWorkActivitiesSQLService>();
        }

        private void WaitForRemoveReplication(PJFRWorkActivitiesFull observation)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            // The timeout is read under the ReplicatorWaitTimeout_FieldReport key into a nullable
            // int and passed to the replicator unchanged, including null.
            ClosePervasiveAndGetReplicator(
               out replicatorNotificationService,
               out replicatorTimeout,
               "ReplicatorWaitTimeout_FieldReport");

            // This uses no null checks, so the record passed in and its WorkActivities must be
            // non-null; the row version is the one read before the delete.
            replicatorNotificationService.NotifyReplicator(
                "PJF_FIELDREPORTS__WORK_ACTIVITIES",
                observation.WorkActivities.Row_ID,
                observation.WorkActivities.Row_Version,
                VelreLor.AccountingCore.Enums.ReplicatorAction.Delete,
                replicatorTimeout);
        }

        private void WaitForSaveReplication(PJFRWorkActivitiesFull result, PJFRWorkActivitiesFull dbEntity)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(
               out replicatorNotificationService,
               out replicatorTimeout,
               "ReplicatorWaitTimeout_FieldReport");

            // The row notice and the contact notice run as two tasks started together, and
            // Task.WaitAll blocks until both finish. A failure in either surfaces as an
            // AggregateException. The using blocks dispose both tasks after the wait. A null
            // result or WorkActivities sends null for the row id and version.
            using (Task task1 = new Task(() =>
                replicatorNotificationService.NotifyReplicator(
                    "PJF_FIELDREPORTS__WORK_ACTIVITIES",
                    result?.WorkActivities?.Row_ID,
                    result?.WorkActivities?.Row_Version,
                    dbEntity == null ?
                        VelreLor.AccountingCore.Enums.ReplicatorAction.Insert :
                        VelreLor.AccountingCore.Enums.ReplicatorAction.Update,
                    replicatorTimeout)))
            using (Task task2 = new Task(() => NotifyReplicatorForPJContact(
                    replicatorNotificationService,
                    dbEntity?.ResponsibleCompany?.PJDocumentContact,
                    result?.ResponsibleCompany?.PJDocumentContact,
                    replicatorTimeout)))
            {
                task1.Start();
                task2.Start();
                Task.WaitAll(task1, task2);
            }
        }


        private void WaitForSaveReplication(System.Collections.Generic.IEnumerable<PJFRWorkActivitiesFull> results)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(
               out replicatorNotificationService,
               out replicatorTimeout,
               "ReplicatorWaitTimeout_FieldReport");

            // Parallel.ForEach sends one Insert notice per record concurrently and returns only
            // when all have finished. Exceptions from individual items are gathered into an
            // AggregateException, and a null collection throws ArgumentNullException.
            Parallel.ForEach(results, (item) =>
                replicatorNotificationService.NotifyReplicator(
                    "PJF_FIELDREPORTS__WORK_ACTIVITIES",
                    item?.WorkActivities?.Row_ID,
                    item?.WorkActivities?.Row_Version,
                    VelreLor.AccountingCore.Enums.ReplicatorAction.Insert,
                    replicatorTimeout));
        }
    }
}
