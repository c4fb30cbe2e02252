/*
 * Web API actions for a field report's payroll time observations: counts, lists, prefill data, a
 * single record, delete, save and prefill-save. Every action follows the same order: validate the
 * request context, register the server in the inherited _container, register a connection together
 * with the service configuration, resolve the service and call it. Reads go through SQL
 * repositories and services, or through the full service on a hybrid connection. Writes run the
 * change inside ExecuteInPervasiveTransaction, then pass the affected rows' Row_ID and Row_Version
 * to the replicator notification service with a timeout read under the
 * "ReplicatorWaitTimeout_FieldReport" key.
 */
using System;
using Microsoft.Practices.Unity;
using Sage.BISQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    /// <summary>
    /// API to handle Field Report Payroll Time observations.
    /// </summary>
    [RoutePrefix("api/fieldreport/payrolltime")]
    [SageLicense("MP")]
    public class PJFRPayrollTimeController : PJBaseController
    {
        /// <summary>
        /// Gets the counts of Payroll Time with extra fields
        /// </summary>
        /// <param name="fieldReportId"><see cref="int"/></param>
        /// <returns><see cref="PJFPayrollTimeObservationCountDTO"/></returns>
        [HttpPost]
        [Route("getcountsbyfieldreportid")]
        [ResponseType(typeof(PJFPayrollTimeObservationCountDTO))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetCountsByFieldReportId(int fieldReportId)
        {
            // The context is validated before anything is registered, so a bad request stops here
            // without touching the container.
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            // The repository is configured through a delegate handed to the SQL connect
            // registration; the Resolve on the next line depends on that configuration having been
            // applied to _container.
            RegisterSQLConnectWithDelegates(HttpRequestContext, () => SQLServiceConfiguration.PJFRPayrollTimeCountsSQLRepository(_container));
            var service = _container.Resolve<IPJFRPayrollTimeCountsSQLRepository>();

            // The counts come from the SQL repository and are returned unchanged; the
            // fieldReportId is not checked here.
            return Ok(service.GetCounts(fieldReportId));
        }

        /// <summary>
        /// Gets list of Payroll Time with extra fields
        /// </summary>
        /// <param name="observationListDTO"><see cref="PJFRObservationListDTO"/></param>
        /// <returns><see cref="Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList"/></returns>
        [HttpPost]
        [Route("v2/getbyfieldreportid")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetList(PJFRObservationListDTO observationListDTO)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            // Uses the same SQL connect path as GetPrefillPrevious, so both resolve
            // IPJFRPayrollSQLService.
            RegisterSQLConnectAndMainService(HttpRequestContext);
            var service = ResolveMainSQLService();

            return Ok(service.GetList(observationListDTO));
        }

        /// <summary>
        /// Gets list of Payroll Time with its employee
        /// </summary>
        /// <param name="observationListDTO"><see cref="VelreLor.AccountingCore.DTO.PJFObservationListDTO"/></param>
        /// <returns><see cref="PJFPayrollTimeListAndCount"/></returns>
        [HttpPost]
        [Route("getbyfieldreportid")]
        [ResponseType(typeof(PJFPayrollTimeListAndCount))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetListByFieldReport(VelreLor.AccountingCore.DTO.PJFObservationListDTO observationListDTO)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            // Registers a hybrid connection with the full payroll time service configuration,
            // which ResolveMainService below needs before it can resolve
            // IPJFRPayrollTimeFullService.
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJFRPayrollTimeFullService(_container));
            var service = ResolveMainService();

            // The service result is explicitly cast to PJFPayrollTimeListAndCount to match the
            // declared response type; if the cast fails, it throws before Ok is reached.
            return Ok((PJFPayrollTimeListAndCount)service.GetListByFieldReport(observationListDTO));
        }

        /// <summary>
        /// Gets Payroll Time by Id
        /// </summary>
        /// <param name="payrollId"><see cref="VelreLor.AccountingCore.Entities.PJFRPayrollTimeFull"/></param>
        /// <returns><see cref="PJFRPayrollTimeFull"/></returns>
        [HttpPost]
        [Route("getbyid")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRPayrollTimeFull))]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetPayrollTimeByIndex(double payrollId)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJFRPayrollTimeFullService(_container));
            var service = ResolveMainService();

            // The double payrollId is passed straight to GetByPayrollTimeIndex, the same lookup
            // that Remove uses.
            return Ok(service.GetByPayrollTimeIndex(payrollId));
        }

        /// <summary>
        /// Gets the list of payroll time observation to pre-fill
        /// </summary>
        /// <param name="request"><see cref="PJFRObservationListDTO"/></param>
        /// <returns><see cref="Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList"/></returns>
        [HttpPost]
        [Route("prefillprevious/get")]
        [ResponseType(typeof(PJFRObservationPrefillListDTO<Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetPrefillPrevious(PJFRObservationListDTO request)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            // Prefill reads use the SQL service, while SavePrefillPrevious writes through the
            // prefill service on a hybrid connection.
            RegisterSQLConnectAndMainService(HttpRequestContext);
            var service = ResolveMainSQLService();

            return Ok(service.GetListPreFillPrevious(request));
        }

        /// <summary>
        /// Removes the PayrollTime.
        /// </summary>
        /// <param name="request">PJFObservationDeleteDTO</param>
        /// <returns>IHttpActionResult</returns>
        [HttpPost]
        [SagePermission("MP > Field Reports")]
        [Route("deletebyid")]
        [ResponseType(typeof(void))]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Remove(PJFObservationDeleteDTO request)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJFRPayrollTimeFullService(_container));
            IPJFRPayrollTimeFullService mainService = ResolveMainService();

            // The existing record is read before removal so that its Row_ID and Row_Version are
            // still available for the delete notification below.
            PJFRPayrollTimeFull existing = mainService.GetByPayrollTimeIndex(request.ObservationIndex);

            // The removal runs inside a pervasive transaction; replication is only awaited after
            // that call returns.
            ExecuteInPervasiveTransaction((() => mainService.Remove(request)));
            WaitForReplication(existing, ReplicatorAction.Delete);

            return Ok();
        }

        /// <summary>
        /// Saves the Payroll Time.
        /// </summary>
        /// <param name="payrollTime"><see cref="PJFRPayrollTimeFull"/></param>
        /// <returns><see cref="PJFRPayrollTimeFull"/></returns>
        [HttpPost]
        [Route("save")]
        [SagePermission("MP > Field Reports")]
        [ResponseType(typeof(PJFRPayrollTimeFull))]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Save(PJFRPayrollTimeFull payrollTime)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJFRPayrollTimeFullService(_container));
            var mainService = ResolveMainService();

            // The action is chosen from the incoming object before saving: a Payroll_Index of 0
            // means a new row, so Insert; a value such as 15 means an existing row, so Update.
            var replicatorAction = payrollTime.PayrollTime.Payroll_Index.Equals(0) ? ReplicatorAction.Insert : ReplicatorAction.Update;

            // The notification uses the saved result, not the incoming payrollTime, so its Row_ID
            // and Row_Version are those returned by Save.
            var result = ExecuteInPervasiveTransaction(() => mainService.Save(payrollTime));
            WaitForReplication(result, replicatorAction);

            return Ok(result);
        }
        
        /// <summary>
        /// Saves the last field report version to pre-fill
        /// </summary>
        /// <param name="FRID"><see cref="int"/></param>
        /// <returns>IHttpActionResult</returns>
        [HttpPost]
        [Route("prefillprevious/save")]
        [ResponseType(typeof(void))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult SavePrefillPrevious(int FRID)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            // Only the hybrid connection is registered here; the two service configurations are
            // applied directly on the following lines instead of through a delegate.
            RegisterHybridConnect(HttpRequestContext);

            ServiceConfiguration.PJFRPayrollTimeFullService(_container);
            SQLServiceConfiguration.PJFRPayrollTimePrefillService(_container);
            var mainService = _container.Resolve<IPJFRPayrollTimeFullService>();
            // Two services are resolved: the prefill service performs the write, and the full
            // service reads back the resulting rows.
            var service = _container.Resolve<IPJFRPayrollTimePrefillService>();

            // The prefill copy runs in its own pervasive transaction before the field report's
            // rows are listed.
            ExecuteInPervasiveTransaction(() => service.SavePrefillPrevious(FRID));
            // Every payroll time row for FRID is re-read after the prefill, and all of them are
            // reported to the replicator as inserts, including rows that existed before.
            var results = mainService.GetListByFieldReport(new VelreLor.AccountingCore.DTO.PJFObservationListDTO() { frid = FRID });
            WaitForSaveReplication(results.List);

            return Ok();
        }

        /// <summary>
        /// Registers the pervasive service with SQL service
        /// </summary>
        /// <param name="request"><see cref="IRequestContext"/></param>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            // Shared SQL connect registration for GetList and GetPrefillPrevious; the delegate
            // configures IPJFRPayrollSQLService for ResolveMainSQLService.
            RegisterSQLConnectWithDelegates(request, () => SQLServiceConfiguration.PJFRPayrollSQLService(_container));
        }

        /// <summary>
        /// Resolves the main service dependency
        /// </summary>
        /// <returns><see cref="IPJFRPayrollTimeFullService"/></returns>
        private IPJFRPayrollTimeFullService ResolveMainService()
        {
            // Resolves whatever the most recent hybrid registration configured; callers register
            // first.
            return _container.Resolve<IPJFRPayrollTimeFullService>();
        }

        /// <summary>
        /// Resolves the main sql service dependency
        /// </summary>
        /// <returns><see cref="IPJFRPayrollSQLService"/></returns>
        private IPJFRPayrollSQLService ResolveMainSQLService()
        {
            return _container.Resolve<IPJFRPayrollSQLService>();
        }

        /// <summary>
        /// Sends one replicator notification for a single payroll time row, used by both Remove and
        /// Save with the action they chose.
        /// </summary>
        private void WaitForReplication(PJFRPayrollTimeFull result, ReplicatorAction action)
        {
            // The base helper supplies the notification service and the timeout, keyed by the
            // configuration name passed here.
            ClosePervasiveAndGetReplicator(out var replicatorNotificationService, out var replicatorTimeout, 
                "ReplicatorWaitTimeout_FieldReport");

            // The null-conditional accesses mean that a null result or a null PayrollTime passes
            // null for both the ID and the version instead of throwing.
            replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__PAYROLL_TIME",
                                                           result?.PayrollTime?.Row_ID,
                                                           result?.PayrollTime?.Row_Version,
                                                           action,
                                                           replicatorTimeout);
        }

        /// <summary>
        /// Waits for replication to complete.
        /// </summary>
        /// <param name="results"><see cref="PJFRPayrollTimeFull"/></param>
        private void WaitForSaveReplication(IEnumerable<PJFRPayrollTimeFull> results)
        {
            // Unlike WaitForReplication, this takes a whole list and notifies for each item, as
            // used after the prefill save.
            ClosePervasiveAndGetReplicator(out var replicatorNotificationService, out var replicatorTimeout,
                "ReplicatorWaitTimeout_FieldReport");

            // Parallel.ForEach sends the notifications concurrently and returns only after every
            // item has been processed; an empty list sends none.
            Parallel.ForEach(results, item =>
            {
                // Each item is notified as an Insert with its own Row_ID and Row_Version; a null
                // item or PayrollTime sends nulls.
                replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__PAYROLL_TIME",
                                                               item?.PayrollTime?.Row_ID,
                                                               item?.PayrollTime?.Row_Version,
                                                               ReplicatorAction.Insert,
                                                               replicatorTimeout);
            });
        }
    }
}
