/*
 * Returns the spec sections of a job through IPJSpecSectionSQLService. The service is resolved
 * from the shared Unity container after the request context is validated and the server and SQL
 * connection are registered.
 */
using Microsoft.Practices.Unity;
using Sage.Business.CRE.JobCost;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.Mobile.RolesProviderService;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.MINOVIO.DataConnectionProvider;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    [RoutePrefix("api/specsection")]
    [SageLicense("MP")]
    public class PJSpecSectionController : BaseApiController
    {
        /// <summary>
        /// Reassigned on every call to GetSpecSectionByJob and used only within that call, so it
        /// holds whichever service was resolved most recently.
        /// </summary>
        IPJSpecSectionSQLService _mainService;

        /// <summary>
        /// SagePermission receives an empty permission array here, unlike the field report
        /// controllers, which name MP &gt; Field Reports.
        /// </summary>
        [HttpPost]
        [Route("getbyjobid")]
        [ResponseType(typeof(IEnumerable<PJSpecSectionForList>))]
        [SagePermission(new string[] { })]
        [APIGroup("Project Management")]
        public IHttpActionResult GetSpecSectionByJob(JobSpecSectionListDTO request)
        {
            ValidateContext(this.HttpRequestContext);
            RegisterServer(this._container);
            RegisterSQLConnectAndMainService(this.HttpRequestContext);

            //Get the main service from the container
            _mainService = this._container.Resolve<IPJSpecSectionSQLService>();
            var record = _mainService.GetList(request);

            return this.Ok(record);
        }

        /// <summary>
        /// Registers the SQL connection with a delegate that applies
        /// SQLServiceConfiguration.PJSpecSectionSQLService to _container, and the resolve in
        /// GetSpecSectionByJob depends on this.
        /// </summary>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            this.RegisterSQLConnectWithDelegates(request, () =>
            {
                SQLServiceConfiguration.PJSpecSectionSQLService(this._container);
            });
        }
    }
}
