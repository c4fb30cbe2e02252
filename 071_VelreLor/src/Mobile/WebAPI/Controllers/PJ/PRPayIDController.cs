/*
 * Lists payroll pay IDs over two POST routes, one returning the SQL service's GetList and one
 * returning its GetListForFieldReports. Both actions validate the request context and register the
 * server. They then register a SQL connection that configures the pay ID SQL service through a
 * delegate, and only after that resolve the service from the container.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    [RoutePrefix("api/payroll/payid")]
    [SageLicense("MP")]
    public class PRPayIDController : BaseApiController
    {
        [HttpPost]
        [SagePermission()]
        [ResponseType(typeof(IEnumerable<PRS_SYSTEM__PAY_Thin>))]
        [Route("getlist")]
        [APIGroup("Payroll")]
        public IHttpActionResult GetPayIdList()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var main = ResolveMainService();
            var results = main.GetList();

            return Ok(results);
        }


        [HttpPost]
        [SagePermission()]
        [ResponseType(typeof(IEnumerable<PRS_SYSTEM__PAY_Thin>))]
        [Route("getlistforfieldreports")]
        [APIGroup("Payroll")]
        public IHttpActionResult GetPayIdListForFieldReports()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            var main = ResolveMainService();
            var results = main.GetListForFieldReports();

            return Ok(results);
        }


        /// <summary>
        /// Both actions go through this helper, so a change to the service configuration here
        /// affects both routes.
        /// </summary>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () => SQLServiceConfiguration.PRPayIDSQLService(_container));
        }

        /// <summary>
        /// Resolution relies on RegisterSQLConnectAndMainService having been called first in the
        /// same request.
        /// </summary>
        private IPRPayIDSQLService ResolveMainService()
        {
            return _container.Resolve<IPRPayIDSQLService>();
        }
    }
}
