/*
 * Exposes a POST endpoint that returns payroll master employees, excluding terminated ones and
 * filtered by a keyword. Each call registers the server and a SQL connection with the container,
 * handing over a callback that registers the employee SQL service. It then resolves that service
 * and wraps its result in a 200 response.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Swashbuckle.Swagger.Annotations;
using System.Web.Http.Description;
using Sage.ALLAREL.dbo;
using Microsoft.Practices.Unity;

namespace VelreLor.Mobile.WebAPI.Controllers.PR
{
    [RoutePrefix("api/prmemployeelookup")]
    public class PRMEmployeeLookupController : BaseApiController
    {
        private IPREmployeeSQLService _service;

        /// <summary>
        /// Return Employee List from MasterEmployee SQL database
        /// </summary>
        /// <param name="keyword">key word </param>
        /// <returns>employee list</returns>
        [HttpPost]
        [Route("getemployeelist")]
        [ResponseType(typeof(IEnumerable<PRM_MASTER__EMPLOYEE_Thin>))]
        [SagePermission]
        [APIGroup("Payroll")]
        
        public IHttpActionResult GetListExcludingTerminatedEmployeesWithSearch(string keyword = "")
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndMainService(HttpRequestContext);

            // Resolution has to come after the registrations above, because the employee service
            // is registered only inside the callback passed to RegisterSQLConnectWithDelegates.
            _service = _container.Resolve<IPREmployeeSQLService>();

            // An omitted keyword arrives as an empty string and is passed on unchanged.
            return Ok(_service.GetListExcludingTerminatedEmployeesWithSearch(keyword));
        }

        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.PREmployeeSQLService(_container);
            });
        }
    }
}
