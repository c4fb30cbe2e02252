/*
 * Serves job lookups under api/job from IJCMJobSQLService: the job list, a filtered address list
 * and per-job settings. Each action validates the request context and registers the server. It
 * then registers the SQL connection with a delegate that configures the job service in the shared
 * _container, resolves the service and returns the result through Ok.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.JC
{
    [RoutePrefix("api/job")]
    [SageLicense(new string[] { "MP" })]
    public class JCJobController : BaseApiController
    {
        [HttpGet]
        [Route("getjobs")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCMJobForList>))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetJobs()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var result = _container.Resolve<IJCMJobSQLService>().GetJobs();

            return Ok(result);
        }

        [HttpPost]
        [Route("getjobaddresslist")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCM_MASTER__JOB_Thin>))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetJobAddressList(JCMJobListDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var result = _container.Resolve<IJCMJobSQLService>().GetJobAddressList(request);

            return Ok(result);
        }

        [HttpPost]
        [Route("jcjobsettings")]
        [SagePermission]
        [ResponseType(typeof(JCM_MASTER__JOB_SETTINGS))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetJobSettings(string jcJob)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var list = _container.Resolve<IJCMJobSQLService>().GetJobSettings(jcJob);

            return Ok(list);
        }

        // All three actions call this helper and then resolve IJCMJobSQLService from _container.
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.JCMJobSQLService(_container);
            });
        }
    }
}
