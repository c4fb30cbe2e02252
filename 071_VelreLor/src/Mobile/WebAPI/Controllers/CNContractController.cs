/*
 * Serves active contracts for a job by resolving a SQL contract service from the shared
 * _container. The action validates the context and registers the server. It then calls the private
 * helper, which registers the SQL connection together with the contract service before that
 * service is resolved.
 */
namespace VelreLor.Mobile.WebAPI.Controllers
{
    using Microsoft.Practices.Unity;
    using VelreLor.AccountingServices.CN.Interfaces;
    using VelreLor.Mobile.WebAPI.Attributes;
    using VelreLor.Mobile.WebAPI.Services.Configuration;
    using Sage.ALLAREL.dbo;
    using System.Collections.Generic;
    using System.Web.Http;
    using System.Web.Http.Description;

    /// <summary>
    /// Contract controller
    /// </summary>
    [RoutePrefix("api/contract")]
    [SageLicense("MP")]
    public class CNContractController : BaseApiController
    {
        /// <summary>
        /// Gets Active contracts for the specified job.
        /// </summary>
        [HttpGet]
        [Route("getbyjob")]
        [ResponseType(typeof(IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>))]
        [APIGroup("Contracts")]
        public IHttpActionResult GetByJob(string job)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);

            RegisterSQLConnectAndMainService(HttpRequestContext);

            // The job string is forwarded as is; an empty or unknown job is handled by
            // GetContractsByJob.
            var contracts = _container.Resolve<ICNCContractSQLService>().GetContractsByJob(job);
            return Ok(contracts);
        }

        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            // The delegate registers ICNCContractSQLService, which GetByJob resolves right after
            // this helper returns.
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.CNCContractSQLService(_container);
            });
        }
    }
}
