/*
 * Lists the companies available to the current user. Unlike the other controllers here, the action
 * does no request-context validation. It registers a global SQL connection from the container
 * instead of one built from the request, then registers and resolves the company info service.
 */
namespace VelreLor.Mobile.WebAPI.Controllers
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingServiceConfiguration;
    using VelreLor.Mobile.CompanyInfoService;
    using VelreLor.Mobile.WebAPI.Attributes;
    using VelreLor.Mobile.WebAPI.Models.Enum;
    using Microsoft.Practices.Unity;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Http;
    using System.Web.Http.Description;

    [RoutePrefix("api/companyinfo")]
    [SageLicense(Operator = SageAuthorizationOperator.OR)]
    public class CompanyInfoController : BaseApiController
    {        
        /// <summary>
        /// Gets company list information of the current sData.
        /// </summary>        
        [Route()]
        [HttpGet]
        [APIGroup("Common")]
        [ResponseType(typeof(List<Company>))]
        [SagePermission()]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        public IHttpActionResult GetCompanyList()
        {
            RegisterServer(_container);
            RegisterGlobalSQLConnect(_container);

            ReportServiceConfiguration.CompanyInfoService(_container);

            var service = _container.Resolve<ICompanyInfoService>();
            // The service results are materialized first, then each is wrapped in a Company
            // through its constructor. The final ToList yields the concrete List<Company> that the
            // declared response type describes.
            var contracts = service.GetUserCompanyList().ToList().Select(company => new Company(company)).ToList();

            return Ok(contracts);
        }
    }
}
