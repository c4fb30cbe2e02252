/*
 * Exposes field report endpoints over HTTP POST. Each action first calls ValidateContext and
 * RegisterServer. It then registers a service in the shared _container and resolves it: the SQL
 * field report service for the reads, counts and lists, and the hybrid full service for the
 * obsolete lookup, save and delete. Writes run inside ExecuteInPervasiveTransaction. Afterwards
 * the replicator is told about the PJF_FIELDREPORTS__FIELD_REPORT row, using its Row_ID and
 * Row_Version and a timeout read under the key ReplicatorWaitTimeout_FieldReport. Save and Delete
 * read the stored record before writing, so the notification can name the right action and row.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.Business.CRE.JobCost;
using System;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Enums;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    /// <summary>
    /// Routes sit under api/fieldreport, and every action below also carries the same field report
    /// permission and API group.
    /// </summary>
    [RoutePrefix("api/fieldreport")]
    [SageLicense("MP")]
    public class PJFRFieldReportController : PJBaseController
    {
        /// <summary>
        /// Use GetById instead.
        /// </summary>
        /// <param name="fieldReportId">Index of the field report</param>
        [HttpPost, ResponseType(typeof(VelreLor.AccountingCore.Entities.PJFRFieldReportFull)), Route("old/getbyid"), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
        [Obsolete("Deprecated and will be removed. ")]
        public IHttpActionResult Get(double fieldReportId)
        {
            // The lambda only carries the registration of the full service; the service is
            // resolved only after RegisterHybridConnectAndDelegateService has been given it.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRFieldReportFullService(_container);
            });
            var pjfrFieldReportFullService = _container.Resolve<IPJFRFieldReportFullService>();
            PJFRFieldReportFull response = pjfrFieldReportFullService.Get(fieldReportId);
            // A missing report is turned into ItemNotFoundException rather than an Ok with an
            // empty body.
            if (response == null)
            {
                throw new ItemNotFoundException();
            }
            return Ok(response);
        }

        /// <summary>
        /// Reads through the SQL field report service and returns its result as is, with no null
        /// check, so a missing id is not turned into ItemNotFoundException here as it is in the
        /// obsolete Get.
        /// </summary>
        [HttpPost, ResponseType(typeof(Sage.ALLAREL.dbo.FieldReportWithJobInfo)), APIGroup("Project Management - Field Report")]
        [Route("getbyid"), SagePermission("MP > Field Reports")]
        public IHttpActionResult GetById(double fieldReportId)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
            var pjfrFieldReportSQLService = _container.Resolve<IPJFieldReportSQLService>();
            return Ok(pjfrFieldReportSQLService.GetByFieldReportId(fieldReportId));
        }
        [HttpPost, Route("getfieldreportcount"), ResponseType(typeof(long)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetFieldReportCount(PJFieldReportCountDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
            var pjfrFieldReportSQLService = _container.Resolve<IPJFieldReportSQLService>();
            return Ok(pjfrFieldReportSQLService.GetFieldReportCount(request));
        }
        /// <summary>
        /// The job string is passed to the SQL service as received; no null or empty check is made
        /// here.
        /// </summary>
        [HttpPost, Route("getunsenttopayrollfieldreportcount"), ResponseType(typeof(long)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetUnsentToPayrollFieldReportCount(string job)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
            var pjfrFieldReportSQLService = _container.Resolve<IPJFieldReportSQLService>();
            return Ok(pjfrFieldReportSQLService.GetUnsentToPayrollFieldReportCount(job));
        }
        [HttpPost, Route("get"), ResponseType(typeof(Sage.ALLAREL.dbo.FieldReportWithJobInfo.EnhancedList)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetFieldReports(VelreLor.AccountingSQLRepositories.DTO.FieldReportListDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);
            var pjfrFieldReportSQLService = _container.Resolve<IPJFieldReportSQLService>();
            return Ok(pjfrFieldReportSQLService.GetFieldReports(request));
        }

        /// <summary>
        /// Saves the field report
        /// </summary>
        /// <param name="fieldReport">Field report entity to save</param>
        [HttpPost, Route("save"), ResponseType(typeof(VelreLor.AccountingCore.Entities.PJFRFieldReportFull)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
        public IHttpActionResult Save(PJFRFieldReportSave fieldReport)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJFRFieldReportFullService(_container);
            });
            IPJFRFieldReportFullService pjfrFieldReportFullService = _container.Resolve<IPJFRFieldReportFullService>();

            // dbEntity stays null when FieldReport is missing or its index is 0, and
            // WaitForSaveReplication reads null as Insert. Example: index 0 skips the lookup and
            // sends Insert; index 42 loads the stored record and, if one is found, sends Update.
            // The lookup runs before Save so it reflects the state before this request, including
            // the previous PreparedBy contact.
            PJFRFieldReportFull dbEntity = null;
            if (fieldReport.FieldReport != null &&
                fieldReport.FieldReport.Field_Report_Index != 0)
            {
                dbEntity = pjfrFieldReportFullService.Get(fieldReport.FieldReport.Field_Report_Index);
            }

            // The returned result, not the incoming request, supplies the Row_ID and Row_Version
            // used for replication.
            var result = ExecuteInPervasiveTransaction(
                () => pjfrFieldReportFullService.Save(fieldReport, JCPostingServiceFactory.Instance));

            WaitForSaveReplication(result, dbEntity);
            return Ok(result);
        }

        /// <summary>
        /// Deletes the field report
        /// </summary>
        /// <param name="deleteDTO">field report that will be deleted</param>
        [HttpPost, Route("delete"), ResponseType(typeof(void)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
        public IHttpActionResult Delete(PJFObservationDeleteDTO deleteDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () =>
            {
                // Both the master service, which performs the removal, and the full service, which
                // loads the report for the notification, are registered in one delegate.
                ServiceConfiguration.PJFRFieldReportMasterService(_container);
                ServiceConfiguration.PJFRFieldReportFullService(_container);
            });

            var fieldReportService = _container.Resolve<IPJFRFieldReportFullService>();
            var fieldReportMasterService = _container.Resolve<IPJFRFieldReportMasterService>();

            // ObservationIndex is used as the field report index. The report is loaded before
            // removal because its Row_ID and Row_Version are read from this copy for the Delete
            // notification.
            var fieldReport = fieldReportService.Get(deleteDTO.ObservationIndex);

            ExecuteInPervasiveTransaction(() =>
            {
                fieldReportMasterService.RemoveEntireFieldReport(deleteDTO);
            });
            WaitForRemoveReplication(fieldReport);
            return Ok();
        }

        /// <summary>
        /// Used by the read endpoints to register the SQL field report service in _container, so
        /// that IPJFieldReportSQLService can be resolved right after.
        /// </summary>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.PJFieldReportSQLService(_container);
            });
        }

        /// <summary>
        /// ClosePervasiveAndGetReplicator is called first and supplies the replicator and the
        /// configured timeout. Then a Delete is sent for the row identity that was captured before
        /// removal.
        /// </summary>
        private void WaitForRemoveReplication(PJFRFieldReportFull observation)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(out replicatorNotificationService, out replicatorTimeout,
                "ReplicatorWaitTimeout_FieldReport");

            replicatorNotificationService.NotifyReplicator(
                "PJF_FIELDREPORTS__FIELD_REPORT",
                observation.FieldReport.Row_ID, observation.FieldReport.Row_Version,
                ReplicatorAction.Delete, replicatorTimeout);
        }

        /// <summary>
        /// Sends Insert when dbEntity is null and Update otherwise. At the same time it hands the
        /// old and new PreparedBy contacts to NotifyReplicatorForPJContact. Null-conditional access
        /// passes null for a side without a contact; for example, a new report gives a null old
        /// contact.
        /// </summary>
        private void WaitForSaveReplication(PJFRFieldReportFull result, PJFRFieldReportFull dbEntity)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(out replicatorNotificationService,
                out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

            // Both tasks are created unstarted, then started together. Task.WaitAll blocks until
            // both finish, so the response is returned only after both notifications complete. An
            // exception in either task surfaces as an AggregateException.
            using (var saveReplicatorTask = new Task(() =>
            {
                replicatorNotificationService.NotifyReplicator(
                    "PJF_FIELDREPORTS__FIELD_REPORT", result.FieldReport.Row_ID,
                    result.FieldReport.Row_Version, dbEntity == null
                        ? ReplicatorAction.Insert
                        : ReplicatorAction.Update, replicatorTimeout);
            }))
            using (var noticationReplicatorTask = new Task(() =>
            {
                NotifyReplicatorForPJContact(replicatorNotificationService,
                    dbEntity?.PreparedBy?.PJDocumentContact,
                    result?.PreparedBy?.PJDocumentContact, replicatorTimeout);
            }))
            {
                saveReplicatorTask.Start();
                noticationReplicatorTask.Start();
                Task.WaitAll(saveReplicatorTask, noticationReplicatorTask);
            }
        }
    }
}
