/*
 * Exposes POST endpoints for the labor entries of a field report: reading one entry, listing
 * entries, saving, removing, and copying prefill/previous entries into a report. Each action first
 * validates the request context and registers the server in the shared _container. It then
 * registers a connection, either the hybrid or the SQL one, together with the service it needs,
 * and resolves that service from the container. Actions that write the data run the change inside
 * ExecuteInPervasiveTransaction. Afterwards they notify the replicator about the
 * PJF_FIELDREPORTS__LABOR rows they touched, and the labor contact when an entry is saved.
 */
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
using Sage.ALLAREL.dbo;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
	/// <summary>
	/// All routes sit under api/fieldreport/labor and need the MP license; each action also carries
	/// the Field Reports permission.
	/// </summary>
	[RoutePrefix("api/fieldreport/labor")]
	[SageLicense("MP")]
	public class PJFRLaborController : PJBaseController
	{
		/// <summary>
		/// Get item by id
		/// </summary>
		/// <param name="laborId">Identifier of a labor entry</param>
		/// <returns>PJFRLaborFull </returns>
		[HttpPost, Route("getbyid"), ResponseType(typeof(PJFRLaborFull)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
		public IHttpActionResult GetByLaborIndex(double laborId)
		{
			// The Resolve calls later in each action depend on the registrations made by these
			// three calls, so their order is kept in every action.
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			// The hybrid path registers the connection and passes in a delegate that registers the
			// labor full service into _container.
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () => { AccountingServiceConfiguration.ServiceConfiguration.PJFRLaborFullService(_container); });
			IPJFRLaborFullService service = ResolveMainService();
			// The double id is wrapped as the Labor_Index of a PJFRLaborKey before lookup.
			return Ok(service.Get(new PJFRLaborKey() { Labor_Index = laborId }));
		}

		/// <summary>
		/// Get list of labor functional items based on input dto
		/// </summary>
		/// <param name="observationListDTO">should include either laborIndex, equipmentIndex or materialIndex</param>
		/// <returns>PJF_FIELDREPORTS__LABOR_WITH_CONTACT.EnhancedList</returns>
		[HttpPost, Route("v2/getbyfieldreportid"), ResponseType(typeof(PJF_FIELDREPORTS__LABOR_WITH_CONTACT.EnhancedList)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
		public IHttpActionResult GetList(PJFRObservationListDTO observationListDTO)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			// The v2 list goes through the SQL connection and the labor SQL service rather than
			// the hybrid full service.
			RegisterSQLConnectAndMainService(HttpRequestContext);
			IPJFRLaborSQLService service = ResolveMainSQLService();
			return Ok(service.GetList(observationListDTO));
		}

		/// <summary>
		/// Get list of labor functional items based on input dto
		/// </summary>
		/// <param name="observationListDTO">should include either frid</param>
		/// <returns>PJFLaborListAndCount</returns>
		[HttpPost, Route("getbyfieldreportid"), ResponseType(typeof(PJFLaborListAndCount)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
		public IHttpActionResult GetListByFieldReport(PJFObservationListDTO observationListDTO)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () => { AccountingServiceConfiguration.ServiceConfiguration.PJFRLaborFullService(_container); });
			IPJFRLaborFullService service = ResolveMainService();
			service.GetListByFieldReport(observationListDTO);
			// The result is cast to PJFLaborListAndCount, the declared response type.
			return Ok((PJFLaborListAndCount)service.GetListByFieldReport(observationListDTO));
		}

		/// <summary>
		/// Get list for prefill/previous
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[HttpPost, Route("prefillprevious/get"), ResponseType(typeof(PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.EnhancedList>)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
		public IHttpActionResult GetPrefillPrevious(PJFRObservationListDTO request)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			RegisterSQLConnectAndMainService(HttpRequestContext);
			IPJFRLaborSQLService service = ResolveMainSQLService();
			return Ok(service.GetListPreFillPrevious(request));
		}

		/// <summary>
		/// delete labor by key
		/// </summary>
		/// <param name="request">PJFObservationDeleteDTO</param>
		/// <returns></returns>
		[HttpPost, Route("deletebyid"), ResponseType(typeof(void)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
		public IHttpActionResult Remove(PJFObservationDeleteDTO request)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () => { AccountingServiceConfiguration.ServiceConfiguration.PJFRLaborFullService(_container); });

			IPJFRLaborFullService mainService = ResolveMainService();
			// The entry is read before removal because the delete notification needs its Row_ID
			// and Row_Version, and the row cannot be read after it is removed.
			PJFRLaborFull observation = mainService.GetByLaborIndex(request.ObservationIndex);

			// The replicator is notified only after the transaction call has returned.
			ExecuteInPervasiveTransaction(() => mainService.Remove(request));

			WaitForRemoveReplication(observation);
			return Ok();
		}

		/// <summary>
		/// Add or Update item in database
		/// </summary>
		/// <param name="fullEntity">PJFRLaborFull</param>
		/// <returns>PJFRLaborFull</returns>
		[HttpPost, Route("save"), ResponseType(typeof(PJFRLaborFull)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
		public IHttpActionResult Save(PJFRLaborFull fullEntity)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () => { AccountingServiceConfiguration.ServiceConfiguration.PJFRLaborFullService(_container); });

			IPJFRLaborFullService mainService = ResolveMainService();
			PJFRLaborFull dbEntity = null;
			// dbEntity stays null when Labor is missing or Labor_Index is 0, and null later
			// selects Insert. For example, Labor_Index 0 gives Insert, while 42 reads the stored
			// entry and gives Update.
			if (fullEntity.Labor != null && fullEntity.Labor.Labor_Index != 0)
			{
				dbEntity = mainService.GetByLaborIndex(fullEntity.Labor.Labor_Index);
			}
			
			// The stored entry has to be read before this save, so that the contact notification
			// can compare the old contact with the new one.
			PJFRLaborFull result = ExecuteInPervasiveTransaction(() => mainService.Save(fullEntity));

			WaitForSaveReplication(result, dbEntity);
			return Ok(result);
		}

		/// <summary>
		/// Save prefill/previous labor items for a field report
		/// </summary>
		/// <param name="FRID">Field report identifier</param>
		/// <returns></returns>
		[HttpPost, Route("prefillprevious/save"), ResponseType(typeof(void)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
		public IHttpActionResult SavePrefillPrevious(int FRID)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			// This action registers two services directly: the full service to read entries back
			// and the prefill service to write them.
			RegisterHybridConnect(HttpRequestContext);
			AccountingServiceConfiguration.ServiceConfiguration.PJFRLaborFullService(_container);
			SQLServiceConfiguration.PJFRLaborPrefillService(_container);

			IPJFRLaborFullService mainService = _container.Resolve<IPJFRLaborFullService>();
			IPJFRLaborPrefillService service = _container.Resolve<IPJFRLaborPrefillService>();			
			ExecuteInPervasiveTransaction(() =>
			{
				service.SavePrefillPrevious(FRID);
			});
			
			// After the prefill write, every labor entry of the report is read again so that each
			// one can be reported to the replicator.
			PJFObservationList<PJFRLaborFull> results = mainService.GetListByFieldReport(new PJFObservationListDTO() { frid = FRID });

			// Every re-read entry is reported as an Insert.
			WaitForSaveReplication(results.List);

			return Ok();
		}


		private void RegisterSQLConnectAndMainService(IRequestContext request)
		{
			RegisterSQLConnectWithDelegates(request, () => { SQLServiceConfiguration.PJFRLaborSQLService(_container); });
		}

		private IPJFRLaborFullService ResolveMainService()
		{
			return _container.Resolve<IPJFRLaborFullService>();
		}

		private IPJFRLaborSQLService ResolveMainSQLService()
		{
			return _container.Resolve<IPJFRLaborSQLService>();
		}

		/// <summary>
		/// The notifications run concurrently, one per entry, and Parallel.ForEach returns only
		/// when all of them have finished. A null item or Labor passes null Row_ID and Row_Version.
		/// </summary>
		private void WaitForSaveReplication(IEnumerable<PJFRLaborFull> results)
		{
			// Gets the replicator notification service and a timeout, looked up under the
			// ReplicatorWaitTimeout_FieldReport key.
			ClosePervasiveAndGetReplicator(out IReplicatorNotificationService replicatorNotificationService, out int? replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

			System.Threading.Tasks.Parallel.ForEach(results,
			item => replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__LABOR", item?.Labor?.Row_ID, item?.Labor?.Row_Version, ReplicatorAction.Insert, replicatorTimeout)
			);
		}

		private void WaitForRemoveReplication(PJFRLaborFull observation)
		{
			ClosePervasiveAndGetReplicator(out IReplicatorNotificationService replicatorNotificationService, out int? replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

			// Uses the row identity read before the delete, with the Delete action.
			replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__LABOR",
						observation.Labor.Row_ID,
						observation.Labor.Row_Version,
						ReplicatorAction.Delete,
						replicatorTimeout);
		}

		private void WaitForSaveReplication(PJFRLaborFull result, PJFRLaborFull dbEntity)
		{
			ClosePervasiveAndGetReplicator(out IReplicatorNotificationService replicatorNotificationService, out int? replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

			// Two notifications run side by side: one for the labor row and one for the employee's
			// document contact.
			var tasks = new List<System.Threading.Tasks.Task>()
			{
				new System.Threading.Tasks.Task(()=>
				{
					replicatorNotificationService.NotifyReplicator(
						"PJF_FIELDREPORTS__LABOR",
						result?.Labor?.Row_ID,
						result?.Labor?.Row_Version,
						 (dbEntity == null ? ReplicatorAction.Insert : ReplicatorAction.Update),
						replicatorTimeout);
				}),
				new System.Threading.Tasks.Task(()=>
				{
					// Gets both the old and the new contact; when dbEntity is null (an insert),
					// the old contact is null.
					NotifyReplicatorForPJContact(
						replicatorNotificationService,
						dbEntity?.Employee?.PJDocumentContact,
						result?.Employee?.PJDocumentContact,
						replicatorTimeout);
				})
			};

			// Start and run them in Parallel
			tasks.ForEach(x => x.Start());
			// Blocks until both tasks have finished; an exception in either one surfaces as an
			// AggregateException.
			System.Threading.Tasks.Task.WaitAll(tasks.ToArray());
		}
	}
}
