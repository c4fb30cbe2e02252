using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.Diagnostics;
using static Sage.ALLAREL.dbo.RFI_List;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    /// <summary>
    /// This controller will let perform any actions with the RFIs of
    /// a Project when is accessed with a Sage.CON SID
    /// </summary>
    [RoutePrefix("api/rfi")]
    [SageLicense("MP")]
    public class PJRFIController : PJBaseController
    {
        /// <summary>
        /// Gets the RFI by index on PJ
        /// </summary>
        /// <param name="index">The RFI index</param>
        /// <returns>The RFI</returns>
        [HttpPost]
        [SagePermission("MP > RFIs")]
        [Route("getbyid")]
        [ResponseType(typeof(PJRFIFull))]
        [APIGroup("Project Management - RFI")]
        public IHttpActionResult GetByRFIIndex(double index)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            // Every action repeats the same order: validate the request context, register the
            // server, then register the connection and service factory, and only then resolve
            // services from the container. Resolving first would find nothing registered for this
            // request.
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterHybridConnectAndDelegateService(HttpRequestContext,
                    () => ServiceConfiguration.PJRFIFullService(_container));

            // Obtain the result wanted
            var result = ResolveMainService().GetFullRFIEntity(index);

            // Iterate over the custom fields
            foreach (var field in result.CustomFields.Fields)
            {
                // Bring the values back
                field.Value.CurrentValueString = field.Value.CurrentValue?.ToString();
            }

            // The loop reads result.CustomFields.Fields without a null check, so the service is
            // expected to return an entity whose custom field collection is never null.
            return Ok(result);
        }

        /// <summary>
        /// Gets the RFI count by index on PJ
        /// </summary>
        /// <param name="request">The index request</param>
        /// <returns>A count</returns>
        [HttpPost]
        [Route("getrficount")]
        [ResponseType(typeof(long))]
        [SagePermission("MP > RFIs")]
        [APIGroup("Project Management - RFI")]
        public IHttpActionResult GetRFICount(PJRFICountDTO request)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterSQLConnectAndMainService(HttpRequestContext);

            // Obtain the result wanted
            var result = _container.Resolve<IPJRFISQLService>().GetRFICount(request);

            return Ok(result);
        }

        /// <summary>
        /// Gets a PJ RFI
        /// </summary>
        /// <param name="request">The request with the RFI and company index</param>
        /// <returns>The RFIs list</returns>
        [HttpPost]
        [Route("getbyjobindex")]
        [ResponseType(typeof(EnhancedList))]
        [SagePermission("MP > RFIs")]
        [APIGroup("Project Management - RFI")]
        public IHttpActionResult GetListByJobIndex(RFIListDTO request)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterSQLConnectAndMainService(HttpRequestContext);

            // Obtain the result wanted
            var result = _container.Resolve<IPJRFISQLService>().GetRFIList(request);
            return Ok(result);
        }

        /// <summary>
        /// Saves an RFI 
        /// </summary>
        /// <param name="rfiEntry">The RFI entry</param>
        /// <returns>The RFI</returns>
        [HttpPost]
        [SagePermission("MP > RFIs")]
        [Route("save")]
        [ResponseType(typeof(PJRFIFull))]
        [APIGroup("Project Management - RFI")]
        public IHttpActionResult Save(PJRFISave rfiEntry)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterHybridConnectAndDelegateService(HttpRequestContext,
                    () => ServiceConfiguration.PJRFIFullService(_container));

            // There is a possibility that the entity doesn't exist, for that reason we
            // need to fetch it, only if exist, inside the same 
            // service context
            var mainService = ResolveMainService();

            PJRFIFull dbEntity = null;
            // RFI_Index of zero, the default for double, marks a new RFI. In that case dbEntity
            // stays null, and the replication wait below reports an Insert instead of an Update.
            if (rfiEntry.PJRFI != null && rfiEntry.PJRFI.RFI_Index != default(double))
                dbEntity = mainService.GetFullRFIEntity(new PJRFIKey
                {
                    RFI_Index = rfiEntry.PJRFI.RFI_Index,
                });

            // Call the service to get the result
            var result = mainService.Save(rfiEntry);

            // Wait the record be there, to return it immediately
            WaitForSaveReplication(result, dbEntity);

            // Return the RFI
            return Ok(result);
        }

        /// <summary>
        /// Gets the next RFI number
        /// </summary>
        /// <param name="jobIndex">The job index</param>
        /// <returns>The new RFI number</returns>
        [HttpPost]
        [SagePermission("MP > RFIs")]
        [Route("getnextnumber")]
        [ResponseType(typeof(string))]
        [APIGroup("Project Management - RFI")]
        public IHttpActionResult GetNextRFINumber(double jobIndex)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the Pervasive services
            RegisterPervasiveConnectWithDelegates(HttpRequestContext,
                () => ServiceConfiguration.PJRFINextNumberService(_container));

            // Obtain the result wanted
            var result = ResolveNumberService().GetNextNumber(jobIndex);

            return Ok(result.Number);
        }

        /// <summary>
        /// Delete the RFI on PJ
        /// </summary>
        /// <param name="rfiDeleteDTO">The information needed to delete the RFI.</param>
        /// <returns>IHttpActionResult</returns>
        [HttpPost]
        [Route("delete")]
        [SagePermission("MP > Delete RFI")]
        [APIGroup("Project Management - RFI")]
        public IHttpActionResult Delete(PJRFIDeleteDTO rfiDeleteDTO)
        {
            // Configure the service using a route
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Register the non-Pervasive services
            RegisterHybridConnectAndDelegateService(HttpRequestContext,
                    () => ServiceConfiguration.PJRFIFullService(_container));

            // Get the main service
            var mainService = ResolveMainService();

            // The entity is read before the delete because its Row_ID and Row_Version are needed
            // afterwards to wait for the delete to replicate, and the row cannot be read once it
            // is gone.
            PJRFIFull dbEntity = mainService.GetFullRFIEntity(rfiDeleteDTO.RFIIndex);

            mainService.Delete(rfiDeleteDTO);


            // Wait the record be there, to return it immediately
            WaitForRemoveReplication(dbEntity);


            // The answer is sent only after the replicator has been notified, so a list request
            // that follows sees the deletion.
            return Ok();
        }

        #region Private methods
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, 
                () => SQLServiceConfiguration.PJRFISQLService(_container));
        }

        private IPJRFIFullService ResolveMainService()
        {
            return _container.Resolve<IPJRFIFullService>();
        }

        private PJRFINextNumberService ResolveNumberService()
        {
            return _container.Resolve<PJRFINextNumberService>();
        }

        private void WaitForRemoveReplication(PJRFIFull observation)
        {
            // It is important that this code runs BEFORE the the PvSQL connection closes
            ClosePervasiveAndGetReplicator(
                out IReplicatorNotificationService replicatorNotificationService,
                out int? replicatorTimeout, "ReplicatorWaitTimeout_RFI");

            // The values are null-propagated, so a missing entity sends null Row_ID and
            // Row_Version instead of throwing.
            replicatorNotificationService.NotifyReplicator("PJD_DOCUMENT__RFI",
                       observation?.PJRFI?.Row_ID, observation?.PJRFI?.Row_Version, ReplicatorAction.Delete, replicatorTimeout);
        }

        private void WaitForSaveReplication(PJRFIFull result, PJRFIFull dbEntity)
        {
            // It is important that this code runs BEFORE the the PvSQL connection closes
            ClosePervasiveAndGetReplicator(
                out IReplicatorNotificationService replicatorNotificationService,
                out int? replicatorTimeout, "ReplicatorWaitTimeout_RFI");

            // The RFI row and its three contact links are separate records. Each is awaited on its
            // own task so that the waits, each bounded by replicatorTimeout, overlap instead of
            // adding up.
            var replicationServices = new Task[]
            {
                // Notify for the RFI
                new Task(() => replicatorNotificationService.NotifyReplicator("PJD_DOCUMENT__RFI",
                    result?.PJRFI?.Row_ID, result?.PJRFI?.Row_Version,
                    dbEntity == null ? ReplicatorAction.Insert : ReplicatorAction.Update,
                    replicatorTimeout)),

                // Notify for the answered by contact
                new Task(() => NotifyReplicatorForPJContact(replicatorNotificationService,
                        dbEntity?.AnsweredByContact?.PJDocumentContact,
                        result?.AnsweredByContact?.PJDocumentContact,
                        replicatorTimeout)),

                // Notify for the received from contact
                new Task(() => NotifyReplicatorForPJContact(replicatorNotificationService,
                        dbEntity?.ReceivedFromContact?.PJDocumentContact,
                        result?.ReceivedFromContact?.PJDocumentContact,
                        replicatorTimeout)),

                // Notify for the submitted by contact
                new Task(() => NotifyReplicatorForPJContact(replicatorNotificationService,
                        dbEntity?.SubmittedByContact?.PJDocumentContact,
                        result?.SubmittedByContact?.PJDocumentContact,
                        replicatorTimeout)),
            };

            // The tasks are built cold with new Task, so they must be started explicitly.
            // Task.WaitAll on tasks that were never started would block forever.
            foreach (var service in replicationServices)
            {
                service.Start();
            }

            // Task.WaitAll rethrows any task failure as an AggregateException, which the action
            // then surfaces.
            Task.WaitAll(replicationServices);
        }
        #endregion Private methods
    }
}
