/*
 * Serves the GET api/jobcost/costcode lookup. The query-string filters, sort and paging values are
 * copied into a TimeEntryCostCodeRequestDTO and handed to the injected cost code lookup service.
 * The service call runs inside LookupExceptionHandler.ProcessAction, which returns an action
 * result. The controller swaps an OkResult for Ok carrying the captured service result and passes
 * any other result back unchanged. Licensing, authorization and permission needs are declared as
 * attributes rather than checked in the method body.
 */
using System;
using System.Linq;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingServices.Company;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.Common;
using Swashbuckle.Swagger.Annotations;
using Newtonsoft.Json;

namespace VelreLor.DppApi.Controllers.Lookup
{
    /// <summary>
    /// Every route here sits under api/jobcost. The license attribute names two codes joined with
    /// the AND operator, and the authorization attribute binds the controller to the JobCost
    /// Lookups API id.
    /// </summary>
    [RoutePrefix("api/jobcost")]
    [SageLicense(new[] { "JC", "APIL" }, Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = "JobCost Lookups")]
    [ApplicationVersionHeader]
    public class JCMCostCodeController : BaseApiController
    {
        private readonly IJCMCostCodeLookUpService _service;

        public JCMCostCodeController(IJCMCostCodeLookUpService service, ICompanyService companyService, IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
        {
            // A missing service fails at construction with ArgumentNullException, instead of
            // surfacing later as a null reference inside the lookup delegate.
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>   
        /// This Api takes job and extra ids as optional filter, Sort(default direction Ascending), skip and take as parameters and returns list of JCM cost code Data  
        /// </summary>
        /// <remarks>
        /// Requires permission: AI &gt; Enter Time
        /// </remarks>
        [Route("costcode")]
        [APIGroup("JobCost")]
        [ResponseType(typeof(LookupResponse<TimeEntryCostCodeResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, Description = "", Type = typeof(System.Collections.Generic.IEnumerable<TimeEntryCostCodeResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.Unauthorized, "The user authentication failed", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.Forbidden, "The user is not licensed/permitted", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.BadRequest, "The request validation has failed", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", null, Type = typeof(string))]
        [SwaggerElement("X-DatabaseName", false, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", false, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", false, "header", "string", "The license key provided for access to this API.")]
        [SagePermission(new[] { "AI > Enter Time" })]
        public IHttpActionResult GetJCMCostCodes(string Job = "", string Extra = "", SortDirection SortDirection = SortDirection.Ascending,
                                                    string SortField = "", int Skip = 0, int Take = 0)
        {
            // The action has no HttpGet attribute, so Web API selects it for GET from its Get name
            // prefix. The context check runs before the request DTO is built or the service is
            // reached.
            ValidateContext();

            // Every parameter is copied as received. Empty Job or Extra strings and zero Skip or
            // Take go to the service unchanged, so their meaning is decided there.
            TimeEntryCostCodeRequestDTO timeEntryCostCodeRequestDTO = new TimeEntryCostCodeRequestDTO
            {
                Job = Job,
                Extra = Extra,
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };

            // Stays null unless the delegate below assigns it, and it is read only when
            // ProcessAction reports an OkResult.
            LookupResponse<TimeEntryCostCodeResponseDTO> result = null;
            var resultAction = LookupExceptionHandler.ProcessAction(Request, delegate
            {
                // The delegate assigns the captured local rather than returning a value, because
                // ProcessAction yields an action result and not the lookup data.
                result = _service.GetJCMCostCode(timeEntryCostCodeRequestDTO);
            });
            // Only an OkResult is replaced, because that result type carries no body; Ok(result)
            // sends the LookupResponse filled in by the delegate.
            if (resultAction is System.Web.Http.Results.OkResult)
            {
                return Ok(result);
            }
            else
            {
                // Any other result from ProcessAction reaches the client as is, and result is left
                // unread.
                return resultAction;
            }
        }

    }
}
