/*
 * Serves the field report subcontractor endpoints: reading one subcontractor or a report's list,
 * saving, deleting, and copying subcontractors from a previous report. Every action validates the
 * request context and registers the server first. It then registers either a hybrid connection
 * with the full service or a SQL connection with the SQL service, and only then resolves that
 * service from _container. Writes run inside ExecuteInPervasiveTransaction. Afterwards the
 * controller notifies the replicator about each affected row and waits on it, using a timeout
 * requested under the key "ReplicatorWaitTimeout_FieldReport". The pre-save state is read before
 * each write so deletes, inserts and updates can be told apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using VelreLor.AccountingServiceConfiguration;
using Sage.ALLAREL.dbo;
namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    /// <summary>
    /// Mobile project management field report subcontractors controller.
    /// </summary>
    [RoutePrefix("api/fieldreport/subcontractor")]
    [SageLicense(new string[1]
    {
        "MP"
    })]
    public class PJFRSubcontractorController : PJBaseController
    {
        #region Observation
        /// <summary>
        /// Gets subcontractor
        /// </summary>
        /// <param name="subcontractorId">The id of the subcontractor index we want to search</param>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("getbyid")]
        [ResponseType(typeof(PJFRSubcontractorFull))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetBySubcontractorIndex(double subcontractorId)
        {
            // Validation and registration must run before ResolveMainService, because the resolve
            // reads from _container whatever the registration step put there.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // The full-service setup is passed as a delegate rather than called here, so
            // RegisterHybridConnectAndDelegateService decides when it runs as part of the hybrid
            // registration.
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJFRSubcontractorFullService(_container));
            var service = ResolveMainService();
            return Ok(service.GetBySubcontractorIndex(subcontractorId));
        }

        /// <summary>
        /// Gets the list of subcontractor of a Field Report.
        /// </summary>
        /// <param name="observationListDTO">The observation list DTO.</param>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("v2/getbyfieldreportid")]
        [ResponseType(typeof(PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetList(PJFRObservationListDTO observationListDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // The v2 route takes the SQL path instead of the hybrid path, and returns the enhanced
            // list type rather than a list-and-count object.
            RegisterSQLConnectAndMainService(HttpRequestContext);
            var service = ResolveMainSQLService();
            return Ok(service.GetList(observationListDTO));
        }

        /// <summary>
        /// Gets the list of subcontractor of a Field Report.
        /// </summary>
        /// <param name="observationListDTO">The observation list DTO.</param>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("getbyfieldreportid")]
        [ResponseType(typeof(PJFSubcontractorListAndCount))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJFRSubcontractorFullService(_container));
            var service = ResolveMainService();
            return Ok(service.GetListByFieldReport(observationListDTO));
        }

       

        /// <summary>
        /// Gets this list of Prefill Previous for Field Reports subcontractor.
        /// </summary>
        /// <param name="request">The Sub's list DTO with FRID.</param>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("prefillprevious/get")]
        [ResponseType(typeof(PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult GetPrefillPrevious(PJFRObservationListDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Uses the same SQL registration as GetList, so GetListPreFillPrevious is served by
            // the SQL service rather than the full service.
            RegisterSQLConnectAndMainService(HttpRequestContext);
            var service = ResolveMainSQLService();
            return Ok(service.GetListPreFillPrevious(request));
        }

        /// <summary>
        /// Deletes the specified Field Report subcontractor.
        /// </summary>
        /// <param name="request">Request's deleted subcontractor.</param>
        [System.Web.Http.HttpPost]
        [SagePermission("MP > Field Reports")]
        [System.Web.Http.Route("deletebyid")]
        [ResponseType(typeof(void))]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Remove(PJFObservationDeleteDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJFRSubcontractorFullService(_container));
            var mainService = ResolveMainService();
            //Get the entity
            var dbEntity = mainService.GetBySubcontractorIndex(request.ObservationIndex);
            // If the transactional call throws, the lines after it never run, so no delete
            // notification is sent for a failed removal.
            ExecuteInPervasiveTransaction(() =>
            {
                mainService.Remove(request);
            });
            //Wait for replication
            WaitForRemoveReplication(dbEntity);
            return Ok();
        }

        /// <summary>
        /// Saves the specified Field Report subcontractor.
        /// </summary>
        /// <param name="subcontractor">The subcontractor.</param>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("save")]
        [ResponseType(typeof(PJFRSubcontractorFull))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult Save(PJFRSubcontractorSave subcontractor)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJFRSubcontractorFullService(_container));
            var mainService = ResolveMainService();

            // Stays null for a new subcontractor, meaning Subcontractor is missing or its index is
            // 0. WaitForSaveReplication reads null as Insert and treats all contacts and hours as
            // new. For example, index 0 leaves it null and gives Insert, while index 12 fetches
            // the stored row and gives Update.
            PJFRSubcontractorFull dbEntity = null;
            if (subcontractor.Subcontractor != null && subcontractor.Subcontractor.Subcontractor_Index != 0)
            {
                dbEntity = mainService.GetBySubcontractorIndex(subcontractor.Subcontractor.Subcontractor_Index);
            }
            // The saved entity returned from the transaction feeds both the replication wait and
            // the response body.
            var result = ExecuteInPervasiveTransaction(() =>
            {
                return mainService.Save(subcontractor);
            });
            
            
            //Wait for Replication
            WaitForSaveReplication(result, dbEntity);

            return Ok(result);
        }

       

        /// <summary>
        /// Saves this Prefill Previous for Field Reports subcontractor.
        /// </summary>
        /// <param name="FRID">FR ID to perform Prefill Previous.</param>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("prefillprevious/save")]
        [ResponseType(typeof(void))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        public IHttpActionResult SavePrefillPrevious(int FRID)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // This action registers things itself rather than through the helpers: a hybrid
            // connection, then both the prefill SQL service and the full service, so both
            // interfaces can be resolved below.
            RegisterHybridConnect(HttpRequestContext);
            SQLServiceConfiguration.PJFRSubcontractorPrefillService(_container);
            ServiceConfiguration.PJFRSubcontractorFullService(_container);
            var observationService = _container.Resolve<IPJFRSubcontractorFullService>();
            var service = _container.Resolve<IPJFRSubcontractorPrefillService>();

            //save phase
            ExecuteInPervasiveTransaction(() =>
            {
                service.SavePrefillPrevious(FRID);
            });
            //Get All Subcontractors after saving
            var request = new PJFObservationListDTO
            {
                frid = FRID
            };
            // The list is read only after the prefill transaction, so it includes the copied rows
            // with their Row_ID and Row_Version values.
            var entities = observationService.GetListByFieldReport(request);

            //Wait for Replication
            WaitForSaveReplication(entities.List);
            return Ok();
        }
        #endregion

        #region Private Methods

        // Registers the SQL connection and hands over the SQL service setup as a delegate, in the
        // same way the hybrid path does for the full service.
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () => SQLServiceConfiguration.PJFRSubcontractorSQLService(_container));
        }

        private IPJFRSubcontractorFullService ResolveMainService()
        {
            return _container.Resolve<IPJFRSubcontractorFullService>();
        }

        private IPJFRSubcontractorSQLService ResolveMainSQLService()
        {
            return _container.Resolve<IPJFRSubcontractorSQLService>();
        }

        // Sends a single Delete notification for the subcontractor row. observation and its
        // Subcontractor are dereferenced without null checks, so the caller must pass an entity
        // that was found before removal.
        private void WaitForRemoveReplication(PJFRSubcontractorFull observation)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(out replicatorNotificationService, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");
            replicatorNotificationService.NotifyReplicator(
                "PJF_FIELDREPORTS__SUBCONTRACTOR",
                observation.Subcontractor.Row_ID,
                observation.Subcontractor.Row_Version,
                ReplicatorAction.Delete,
                replicatorTimeout
            );
        }

        // Runs three notifications side by side: the subcontractor row, its contact, and its
        // hours-worked rows. Each one compares the pre-save entity with the saved result.
        // Task.WaitAll blocks until all three finish, and a failure in any of them surfaces as an
        // AggregateException.
        private void WaitForSaveReplication(PJFRSubcontractorFull result, PJFRSubcontractorFull dbEntity)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(out replicatorNotificationService, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");
            // The tasks are created unstarted and only started together further down, after all
            // three exist. The using blocks dispose them once WaitAll has returned.
            using (Task pjFieldReportsSubcontractorTask = new Task(() =>
            {
                // Null-conditional access lets a null result or Subcontractor pass null ids
                // instead of throwing. The action is Insert when no pre-save entity was fetched
                // and Update otherwise.
                replicatorNotificationService.NotifyReplicator(
                    "PJF_FIELDREPORTS__SUBCONTRACTOR",
                    result?.Subcontractor?.Row_ID,
                    result?.Subcontractor?.Row_Version,
                    dbEntity == null ? ReplicatorAction.Insert : ReplicatorAction.Update,
                    replicatorTimeout
                );
            }))
            using (Task pjContactsTask = new Task(() =>
            {
                // Passes the contact before and after the save, which may each be null, so the
                // contact notification logic can compare them.
                NotifyReplicatorForPJContact(replicatorNotificationService, dbEntity?.SubcontractorContact?.PJDocumentContact, result?.SubcontractorContact?.PJDocumentContact, replicatorTimeout);
            }))
            using (Task hoursWorkedTask = new Task(() =>
            {
                NotifyReplicatorForSubHoursWorked(replicatorNotificationService, dbEntity?.HoursWorked, result?.HoursWorked, replicatorTimeout);
            }))
            {
                pjFieldReportsSubcontractorTask.Start();
                pjContactsTask.Start();
                hoursWorkedTask.Start();
                Task.WaitAll(pjFieldReportsSubcontractorTask, pjContactsTask, hoursWorkedTask);
            }
        }

        // Bulk overload used after prefill. Every item is notified as an Insert in parallel, and
        // Parallel.ForEach returns only once every item has been processed.
        private void WaitForSaveReplication(IEnumerable<PJFRSubcontractorFull> results)
        {
            IReplicatorNotificationService replicatorNotificationService;
            int? replicatorTimeout;
            ClosePervasiveAndGetReplicator(out replicatorNotificationService, out replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");
            Parallel.ForEach(results, (item) =>
            {
                replicatorNotificationService.NotifyReplicator(
                    "PJF_FIELDREPORTS__SUBCONTRACTOR",
                    item?.Subcontractor?.Row_ID,
                    item?.Subcontractor?.Row_Version,
                    ReplicatorAction.Insert,
                    replicatorTimeout
                );
            });
        }

        // Compares the hours-worked rows before and after a save. If both are empty nothing is
        // sent, if only the old list has rows all are deleted, and if only the new list has rows
        // all are inserted. When both have rows, old rows missing from the new list are deleted
        // and every new row is inserted. For example, old {1,2} and new {2,3} give Delete 1, then
        // Insert 2 and 3.
        private void NotifyReplicatorForSubHoursWorked(IReplicatorNotificationService _replicatorNotificationService, IEnumerable<PJFRSubcontractorHrsWorked> dbEntityList, IEnumerable<PJFRSubcontractorHrsWorked> resultList, int? replicatorTimeout)
        {
            // A null list and an empty list count the same, so neither triggers any notification.
            var dbEntityHasValue = dbEntityList != null && dbEntityList.Any();
            var resultHasValue = resultList != null && resultList.Any();
            if (!dbEntityHasValue && !resultHasValue)
            {
                return;
            }
            if (dbEntityHasValue && !resultHasValue)
            {
                Parallel.ForEach(dbEntityList, pjfrSubcontractorHrsWorked =>
                {
                    _replicatorNotificationService.NotifyReplicator(
                        "PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED",
                        pjfrSubcontractorHrsWorked.Row_ID,
                        pjfrSubcontractorHrsWorked.Row_Version,
                        ReplicatorAction.Delete,
                        replicatorTimeout
                    );
                });
                return;
            }
            if (!dbEntityHasValue && resultHasValue)
            {
                Parallel.ForEach(resultList, pjfrSubcontractorHrsWorked =>
                {
                    _replicatorNotificationService.NotifyReplicator(
                        "PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED",
                        pjfrSubcontractorHrsWorked.Row_ID,
                        pjfrSubcontractorHrsWorked.Row_Version,
                        ReplicatorAction.Insert,
                        replicatorTimeout
                    );
                });
                return;
            }
            // Rows kept across the save, such as index 2 in the example, get an Insert
            // notification here, not Update.
            if (dbEntityHasValue && resultHasValue)
            {
                Parallel.ForEach(dbEntityList, pjfrSubcontractorHrsWorked =>
                {
                    // An old row counts as kept when any new row has the same
                    // PrimaryKey.Sub_Hrs_Wrkd_Index. The new list is scanned once for each old
                    // row.
                    if (!resultList
                        .Any(hoursWorked => hoursWorked.PrimaryKey.Sub_Hrs_Wrkd_Index.Equals(pjfrSubcontractorHrsWorked.PrimaryKey.Sub_Hrs_Wrkd_Index)))
                    {
                        _replicatorNotificationService.NotifyReplicator(
                        "PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED",
                        pjfrSubcontractorHrsWorked.Row_ID,
                        pjfrSubcontractorHrsWorked.Row_Version,
                        ReplicatorAction.Delete,
                        replicatorTimeout
                        );
                    }
                });

                // Parallel.ForEach blocks until it finishes, so all Delete notifications complete
                // before any Insert notification starts.
                Parallel.ForEach(resultList, pjfrSubcontractorHrsWorked =>
                {
                    _replicatorNotificationService.NotifyReplicator(
                        "PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED",
                        pjfrSubcontractorHrsWorked.Row_ID,
                        pjfrSubcontractorHrsWorked.Row_Version,
                        ReplicatorAction.Insert,
                        replicatorTimeout
                    );
                });
            }
        }
        #endregion
    }
}
