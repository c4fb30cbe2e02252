/*
 * Returns the companies the calling user may access, found from the X-Credentials request header.
 * The header is parsed as a GUID, and CredentialsHelper turns that GUID into the user's details.
 * The user value IxvafenCREUser from those details is passed to the company service, and each
 * company it returns is wrapped in the AccountingCore Company DTO. If the header is missing or is
 * not a GUID, no lookup happens and the response is still OK, with null content instead of a list.
 */
using Sage.BISQL;
using VelreLor.AccountingServices.Company;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.Authentication;
using VelreLor.DppApi.Resources;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.DppApi.Controllers
{
    /// <summary>
    /// Exposes endpoint to get common information
    /// </summary>
    [RoutePrefix("api/common")]
    [ApplicationVersionHeader]
    public class CompanyInfoController : BaseApiController
    {
        private readonly ICompanyService _companyService;

        ///<summary>
        /// Constructor.
        ///</summary>
        public CompanyInfoController(ICompanyService companyService) : base(companyService)
        {
            _companyService = companyService ?? throw new ArgumentNullException(nameof(companyService));
        }

        /// <summary>
        /// Get information about a company in which a user is allowed for
        /// </summary>
        /// <returns>List of Companies</returns>
        [Route("company")]
        [HttpGet]
        [APIGroup("Common")]
        [ResponseType(typeof(List<AccountingCore.DTO.Company>))]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(IEnumerable<AccountingCore.DTO.Company>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, DppApiResources.DppApiAuthenticationFailed, typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, DppApiResources.DppApiLicenseNotValid, typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, DppApiResources.DppApiResourceUnhandledException, typeof(string))]
        [SwaggerElement("X-Credentials", false, "header", "string", DppApiResources.DppApiDocumentationCredentials)]
        public IHttpActionResult GetCompanyList()
        {
            // Starts as null and stays null when the credentials header does not parse, so a
            // request without valid credentials gets OK with null content.
            List<AccountingCore.DTO.Company> companyList = null;

            // Get user's authentication and credentials from the request token
            var credentials = HttpContext.Current.Request.Headers["X-Credentials"];

            // Guid.TryParse returns false for a null or malformed string, so a missing header
            // skips the lookup instead of throwing.
            if (Guid.TryParse(credentials, out var creds))
            {
                AuthorizationDTO userDetails = CredentialsHelper.GetDetails(creds);

                // Only the IxvafenCREUser value from the resolved details decides which companies
                // are returned.
                var userCompanies = _companyService.GetUserCompanyList(userDetails.IxvafenCREUser);
                // ToList runs the projection here, so every service company is converted to a DTO
                // before the response is built.
                companyList = userCompanies.Select(company => new AccountingCore.DTO.Company(company)).ToList();
            }


            return Ok(companyList);
        }
    }
}
