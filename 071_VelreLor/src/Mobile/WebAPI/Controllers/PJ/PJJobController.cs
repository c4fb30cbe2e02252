/*
 * Serves the api/job endpoints, which read job data for Project Management: RFI default settings,
 * job settings looked up by id or by index, a basic search and an advanced search. Every action
 * runs the same steps in the same order. It validates the request context, registers the server in
 * the shared _container, and registers a SQL connection along with a delegate that configures the
 * job SQL service. Only then does it resolve IPJMJobSQLService and return that service's result,
 * wrapped in Ok.
 */
using System;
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
	[RoutePrefix("api/job")]
    [SageLicense("MP")]
    public class PJJobController : BaseApiController
    {
        /// <summary>
        /// Get RFI Default Settings for a Job
        /// </summary>
        /// <param name="jobId">Job Id</param>
        /// <returns>Default settings</returns>
        [HttpPost]
        [Obsolete("GetRFIDefaultSettings is deprecated, please use GetJobSettings instead.")]
        [SagePermission("MP > RFIs")]
		[Route("rfidefaultsettings/getbyid")]
		[ResponseType(typeof(AccountingCore.BusinessEntity.PJJobRFISettings))]
		[APIGroup("Project Management")]
		public IHttpActionResult GetRFIDefaultSettings(String jobId)
        {
            // These three calls must come before Resolve, because the SQL registration is what
            // sets up IPJMJobSQLService in _container.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var svc = _container.Resolve<IPJMJobSQLService>();
            // This endpoint is marked Obsolete but is still routed and served. Callers are pointed
            // to GetJobSettings instead, and the service result is returned unchanged.
            return Ok(svc.GetRFIDefaultSettings(jobId));
        }

        /// <summary>
        /// Get JAB Job Settings for a Job
        /// </summary>
        /// <param name="jobId">Job Id</param>
        /// <returns>Default settings</returns>
        [HttpPost]
		[SagePermission()]
		[Route("jobsettings/getbyid")]
		[ResponseType(typeof(Sage.ALLAREL.dbo.PJM_MASTER__JOB_SETTINGS))]
		[APIGroup("Project Management")]
		public IHttpActionResult GetJobSettings(string jobId)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var svc = _container.Resolve<IPJMJobSQLService>();
            // The jobId string goes straight to the service, and this action does no checking of
            // its own.
            return Ok(svc.GetJobSettings(jobId));
        }

        /// <summary>
        /// Get JAB Job Settings for a Job
        /// </summary>
        /// <param name="jobIndex">Job index</param>
        /// <returns>Default settings</returns>
        [HttpPost]
		[SagePermission()]
		[Route("jobsettings/getbyindex")]
		[ResponseType(typeof(Sage.ALLAREL.dbo.PJM_MASTER__JOB_SETTINGS))]
		[APIGroup("Project Management")]
		public IHttpActionResult GetJobSettings(int jobIndex)
        {
            // This overload shares its name with the string version but has its own route,
            // jobsettings/getbyindex, and takes an int index. The route decides which of the two a
            // request reaches.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var svc = _container.Resolve<IPJMJobSQLService>();
            return Ok(svc.GetJobSettings(jobIndex));
        }

        /// <summary>
        /// Search for a job by name or id
        /// </summary>
        /// <param name="searchCriteria">Search criteria</param>
        /// <returns>the job data</returns>
        [HttpPost]
        [Route("search")]
        [SagePermission()]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PJM_MASTER__JOB_SETTINGS.EnhancedList))]
        [APIGroup("Project Management")]
        public IHttpActionResult Search([FromBody] JobSearchDTO searchCriteria)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var svc = _container.Resolve<IPJMJobSQLService>();
            // The search criteria are read from the request body and passed to the service
            // unchanged.
            return Ok(svc.Search(searchCriteria));
        }

        /// <summary>
        /// Advanced Job Search
        /// </summary>
        /// <param name="searchParams">The search parameters</param>
        /// <returns>The jobs found</returns>
        [HttpPost]
        [Route("advancedsearch")]
        [SagePermission()]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PJJobAdvancedSearch.EnhancedList))]
        [APIGroup("Project Management")]
        public IHttpActionResult JobAdvancedSearch(JobAdvancedSearchDTO searchParams)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            Sage.ALLAREL.dbo.PJJobAdvancedSearch.EnhancedList retVal = new Sage.ALLAREL.dbo.PJJobAdvancedSearch.EnhancedList();
            // The registration is written out inline here but passes the same PJMJobSQLService
            // configuration delegate as RegisterSQLConnectAndMainService, so this action sets up
            // the container the same way as the others.
            RegisterSQLConnectWithDelegates(HttpRequestContext, () =>
            {
                SQLServiceConfiguration.PJMJobSQLService(_container);
            });
            var svc = _container.Resolve<IPJMJobSQLService>();
            retVal = svc.JobAdvancedSearch(searchParams);

            return Ok(retVal);
        }

        /// <summary>
        /// Setup the registration of the both, SQL connection and the service
        /// </summary>
        /// <param name="request">The context that initiated the request</param>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            // The configuration lambda is not run directly here; it is handed to the base class's
            // SQL connection registration. It registers PJMJobSQLService in _container so the
            // Resolve calls in each action can succeed.
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.PJMJobSQLService(_container);
            });
        }
    }
}
