/*
 * Exposes job extra endpoints under api/jobextra through two services in the shared _container.
 * Reads by job, PJF lists and saving go through IJCExtraService over the Pervasive connection,
 * while the SQL read and new-extra validation go through IJCMExtraSQLService. Every action
 * validates the request context and registers the server, then calls the private helper for its
 * path so the service's configuration delegate is registered before the Resolve. Job identifiers
 * arrive as simple string parameters, which Web API binds from the URI.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.JC
{
    [RoutePrefix("api/jobextra")]
    [SageLicense(new string[] { "MP" })]
    public class JCExtraController : BaseApiController
    {
        [HttpPost]
        [Route("getbyjobid")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCMExtra>))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetByJobIndex(string jcJob)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectAndMainService(HttpRequestContext);

            var list = _container.Resolve<IJCExtraService>().GetListByJob(jcJob);

            return Ok(list);
        }

        [HttpPost]
        [Route("getbyjobidsql")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCM_MASTER__EXTRA_Thin>))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetByJobIndexSQL(string jcJob)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var list = _container.Resolve<IJCMExtraSQLService>().GetListByJobId(jcJob);

            return Ok(list);
        }

        [HttpPost]
        [Route("listforpjfbyjob")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCMExtraListForPJF>))]
        [APIGroup("JobCost")]
        public IHttpActionResult GetListForPJFByJobIndex(string jcJob)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectAndMainService(HttpRequestContext);

            var list = _container.Resolve<IJCExtraService>().GetListForPJFByJob(jcJob);

            return Ok(list);
        }

        [HttpPost]
        [Route("validatejobandnewextra")]
        [SagePermission]
        [ResponseType(typeof(bool))]
        [APIGroup("JobCost")]
        public IHttpActionResult ValidateJobAndNewExtra(string jcJob,string extra)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var exists = _container.Resolve<IJCMExtraSQLService>().ValidateJobAndNewExtra(jcJob, extra);

            return Ok(exists);
        }

        [HttpPost]
        [Route("saveextra")]
        [SagePermission("MP > Extras")]
        [ResponseType(typeof(void))]
        [APIGroup("JobCost")]
        public IHttpActionResult SaveExtra(JCMExtraDTO dto)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectAndMainService(HttpRequestContext);

            _container.Resolve<IJCExtraService>().Save(dto);

            // Returns 200 with no body, so the saved extra is not echoed back.
            return Ok();
        }

        // Configures IJCExtraService inside the Pervasive connection registration; GetByJobIndex,
        // GetListForPJFByJobIndex and SaveExtra use it.
        private void RegisterPervasiveConnectAndMainService(IRequestContext request)
        {
            RegisterPervasiveConnectWithDelegates(request, () =>
            {
                ServiceConfiguration.JCExtraService(_container);
            });
        }
        // Configures IJCMExtraSQLService inside the SQL connection registration; GetByJobIndexSQL
        // and ValidateJobAndNewExtra use it.
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.JCMExtraSQLService(_container);
            });
        }
    }
}
