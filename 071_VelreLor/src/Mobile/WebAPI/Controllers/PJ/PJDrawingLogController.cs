using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
	/// <summary>
	/// The drawing log list is read through SQL, and the route works only under the MP license.
	/// </summary>
	[RoutePrefix("api/drawinglog")]
    [SageLicense("MP")]
    public class PJDrawingLogController : BaseApiController
	{
		/// <summary>
		/// Get a list of drawing logs for a Job
		/// </summary>
		/// <param name="request">the job's index</param>
		/// <returns>List of drawing logs</returns>
		[HttpPost]
		[Route("getbyjobindex")]
		[SagePermission("MP > RFIs")]
		[ResponseType(typeof(Sage.ALLAREL.dbo.PJD_DOCUMENT__DRAWING_Thin.EnhancedList))]
		[APIGroup("Project Management")]
		public IHttpActionResult GetDrawingLogsByJobIndex([FromBody] DrawingLogListDTO request)
		{
			ValidateContext(HttpRequestContext);
			RegisterServer(_container);
			// This must run before resolving, since it is what registers IPJDrawingLogSQLService
			// on the container.
			RegisterSQLConnectAndMainService(HttpRequestContext);
			var service = _container.Resolve<IPJDrawingLogSQLService>();

			// The request body carries the job index; the thin drawing list comes back as it is.
			var list = service.GetList(request);
			
			return Ok(list);
		}

		/// <summary>
		/// Setup the registration of the both, SQL connection and the service
		/// </summary>
		/// <param name="request">The request received</param>
		private void RegisterSQLConnectAndMainService(IRequestContext request)
		{
			RegisterSQLConnectWithDelegates(request, () =>
			{
				SQLServiceConfiguration.PJDrawingLogSQLService(_container);
			});
		}
    }
}
