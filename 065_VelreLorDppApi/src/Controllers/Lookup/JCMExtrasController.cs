/*
 * Serves the GET api/jobcost/extra lookup. An optional job filter, sort and paging values are
 * copied into a TimeEntryExtrasRequestDTO, and the injected extras lookup service is called
 * through LookupExceptionHandler.ProcessAction. The delegate stores the service result in a local
 * variable. The action then returns that result with a 200 when ProcessAction gives an OkResult,
 * and otherwise hands back whatever ProcessAction produced.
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
    /// The routing, license, authorization and version-header attributes match the cost code
    /// controller, so both lookups share the api/jobcost prefix, the same two-code AND license rule
    /// and the JobCost Lookups API id.
    /// </summary>
    [RoutePrefix("api/jobcost")]
    [SageLicense(new[] { "JC", "APIL" }, Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = "JobCost Lookups")]
    [ApplicationVersionHeader]
    public class JCMExtrasController : BaseApiController
    {
        private readonly IJCMExtrasLookUpService _service;

        public JCMExtrasController(IJCMExtrasLookUpService service, ICompanyService companyService, IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
        {
            // Rejects a null service immediately with ArgumentNullException so the action can call
            // it without a null check.
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>   
        /// This Api takes job as filter, Sort(default direction Ascending), skip and take as parameters and returns list of jobcosting Extras Data
        /// </summary>
        /// <remarks>
        /// Requires permission: AI &gt; Enter Time
        /// </remarks>
        [HttpGet]
        [Route("extra")]
        [APIGroup("JobCost")]
        [ResponseType(typeof(LookupResponse<TimeEntryExtrasResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, Description = "", Type = typeof(System.Collections.Generic.IEnumerable<TimeEntryExtrasResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.Unauthorized, "The user authentication failed", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.Forbidden, "The user is not licensed/permitted", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.BadRequest, "The request validation has failed", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", null, Type = typeof(string))]
        [SagePermission(new[] { "AI > Enter Time" })]
        [SwaggerElement("X-DatabaseName", false, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", false, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", false, "header", "string", "The license key provided for access to this API.")]
        public IHttpActionResult GetJCMExtras(string Job = "", SortDirection SortDirection = SortDirection.Ascending,
                                             string SortField = "", int Skip = 0, int Take = 0)
        {
            // The explicit HttpGet fixes the verb. The context check comes first, before any DTO
            // or service work.
            ValidateContext();

            // Unlike the cost code request, this DTO has no Extra field; Job is the only filter.
            // An empty Job and zero Skip or Take are forwarded untouched.
            TimeEntryExtrasRequestDTO timeEntryExtrasRequestDTO = new TimeEntryExtrasRequestDTO
            {
                Job = Job,
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };

            // Null until the delegate assigns it; it is read only on the OkResult branch.
            LookupResponse<TimeEntryExtrasResponseDTO> result = null;
            var resultAction = LookupExceptionHandler.ProcessAction(Request, delegate
            {
                // Writing into the captured local lets ProcessAction return its own action result
                // while the lookup data is kept aside.
                result = _service.GetJCMExtras(timeEntryExtrasRequestDTO);
            });
            // OkResult has no content, so it is replaced with Ok(result) to put the LookupResponse
            // in the 200 body.
            if (resultAction is System.Web.Http.Results.OkResult)
            {
                return Ok(result);
            }
            else
            {
                // Non-OK results pass through unchanged, and the captured result is not used.
                return resultAction;
            }
        }
    }
}
