/*
 * Exposes POST endpoints for the weather and site-condition entries of a field report: reading one
 * entry, listing entries, saving and removing. Each action validates the request context and
 * registers the server in _container. It then registers either the hybrid connection with the
 * weather full service, or the SQL connection with the weather SQL service, and resolves that
 * service. Save and Remove then notify the replicator about the affected
 * PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS row through WaitForReplication. That method gets
 * the same timeout key that the labor endpoints use.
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
using Sage.ALLAREL.dbo;
using System;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
	[RoutePrefix("api/fieldreport/weather")]
	[SageLicense("MP")]
	public class PJFRWeatherSiteConditionsController : PJBaseController
	{
		/// <summary>
		/// Get weathersite by id
		/// </summary>
		/// <param name="weatherId">Identifier of a weather site conditions entry</param>
		/// <returns>PJFRWeatherSiteConditions </returns>
		[HttpPost, ResponseType(typeof(PJFRWeatherSiteConditionsFull)), SagePermission("MP > Field Reports")]
		[Route("getbyid"), APIGroup("Project Management - Field Report")]
		public IHttpActionResult GetByWeatherIndex(double weatherId)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			// The full service can only be resolved after this registration, which the delegate
			// performs.
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () => { AccountingServiceConfiguration.ServiceConfiguration.PJFRWeatherSiteConditionsFullService(_container); });
			IPJFRWeatherSiteConditionsFullService service = _container.Resolve<IPJFRWeatherSiteConditionsFullService>();
			return Ok(service.GetByWeatherIndex(weatherId));
		}

		/// <summary>
		/// Get list of weather functional items based on input dto
		/// </summary>
		/// <param name="observationListDTO">should include either laborIndex, equipmentIndex or materialIndex</param>
		/// <returns>PJFObservationList of PJFRWeatherSiteConditionsFull</returns>
		[HttpPost, ResponseType(typeof(PJFWeatherSiteConditionsListAndCount)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
		[Route("getbyfieldreportid")]
		public IHttpActionResult GetListByFieldReport(PJFObservationListDTO observationListDTO)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () => { AccountingServiceConfiguration.ServiceConfiguration.PJFRWeatherSiteConditionsFullService(_container); });
			var service = _container.Resolve<IPJFRWeatherSiteConditionsFullService>();
			return Ok(service.GetListByFieldReport(observationListDTO));
		}

		[HttpPost, Route("v2/getbyfieldreportid"), ResponseType(typeof(PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList)), SagePermission("MP > Field Reports"), APIGroup("Project Management - Field Report")]
		public IHttpActionResult GetList(PJFRObservationListDTO observationListDTO)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			// The v2 list reads through the SQL connection and the weather SQL service instead of
			// the hybrid full service.
			RegisterSQLConnectAndMainService(HttpRequestContext);
			IPJFRWeatherSQLService service = ResolveMainSQLService();
			return Ok(service.GetList(observationListDTO));
		}

		/// <summary>
		/// Add or Update weathersite in database
		/// </summary>
		/// <param name="request">PJFRWeatherSiteConditions </param>
		/// <returns>PJFRWeatherSiteConditions </returns>
		[HttpPost, ResponseType(typeof(PJFRWeatherSiteConditionsFull)), SagePermission("MP > Field Reports")]
		[Route("save"), APIGroup("Project Management - Field Report")]
		public IHttpActionResult Save(PJFRWeatherSiteConditionsFull request)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () => { AccountingServiceConfiguration.ServiceConfiguration.PJFRWeatherSiteConditionsFullService(_container); });

			// The action is taken from the incoming index before saving: FR_Weather_Index 0 gives
			// Insert, and any other value, such as 15, gives Update. This step reads
			// request.WeatherSiteConditions without a null check.
			ReplicatorAction action = request.WeatherSiteConditions.FR_Weather_Index.Equals(0) ? ReplicatorAction.Insert : ReplicatorAction.Update;
			var service = _container.Resolve<IPJFRWeatherSiteConditionsFullService>();
			var result = service.Save(request);
			// The action chosen before the save is passed on together with the saved result, whose
			// row identity is used in the notification.
			WaitForReplication(result, action);
			return Ok(result);
		}

		/// <summary>
		/// delete weather site conditions by key
		/// </summary>
		/// <param name="request">PJFObservationDeleteDTO</param>
		/// <returns></returns>
		[HttpPost, ResponseType(typeof(void)), SagePermission("MP > Field Reports")]
		[Route("deletebyid"), APIGroup("Project Management - Field Report")]
		public IHttpActionResult Remove(PJFObservationDeleteDTO request)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			RegisterHybridConnectAndDelegateService(HttpRequestContext, () => { AccountingServiceConfiguration.ServiceConfiguration.PJFRWeatherSiteConditionsFullService(_container); });

			IPJFRWeatherSiteConditionsFullService mainService = ResolveMainService();
			// The entry is fetched before removal so that its Row_ID and Row_Version are still
			// available for the Delete notification.
			PJFRWeatherSiteConditionsFull observation = mainService.GetByWeatherIndex(request.ObservationIndex);

			ExecuteInPervasiveTransaction(() => mainService.Remove(request));

			// The replicator is notified only after the transaction call has returned, and with
			// the pre-read entry.
			WaitForReplication(observation, ReplicatorAction.Delete);
			return Ok();
		}

		private void RegisterSQLConnectAndMainService(IRequestContext request)
		{
			RegisterSQLConnectWithDelegates(request, () => { Services.Configuration.SQLServiceConfiguration.PJFRWeatherSQLService(_container); });
		}

		private IPJFRWeatherSiteConditionsFullService ResolveMainService()
		{
			return _container.Resolve<IPJFRWeatherSiteConditionsFullService>();
		}

		private IPJFRWeatherSQLService ResolveMainSQLService()
		{
			return _container.Resolve<IPJFRWeatherSQLService>();
		}

		private void WaitForReplication(PJFRWeatherSiteConditionsFull result, ReplicatorAction action)
		{
			// Gets the replicator notification service and a timeout, looked up under
			// ReplicatorWaitTimeout_FieldReport.
			ClosePervasiveAndGetReplicator(out IReplicatorNotificationService replicatorNotificationService, out int? replicatorTimeout, "ReplicatorWaitTimeout_FieldReport");

			// The null-conditionals pass null Row_ID and Row_Version when result or
			// WeatherSiteConditions is null.
			replicatorNotificationService.NotifyReplicator("PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS",
						result?.WeatherSiteConditions?.Row_ID,
						result?.WeatherSiteConditions?.Row_Version,
						action,
						replicatorTimeout);
		}
	}
}
