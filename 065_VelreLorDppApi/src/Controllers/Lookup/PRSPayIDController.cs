/*
 * Serves the GET api/payroll/pay lookup of pay ids, with only sort and paging parameters. After
 * the context check, the action configures named files for SYSTEM.PRS through the base class and
 * builds a TimeEntryPayIdRequestDTO. It calls GetPRSPayIds on the lazily created service inside
 * LookupExceptionHandler.ProcessAction. The stored LookupResponse is returned with Ok when
 * ProcessAction gives an OkResult, and any other result is passed straight back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingServices.Company;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.Common;
using VelreLor.DppApi.NamedFiles;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;

namespace VelreLor.DppApi.Controllers.Lookup
{
    /// <summary>
    /// Shares the api/payroll prefix, the PR and APIL AND license rule and the Payroll Lookups API
    /// id with the other payroll lookups.
    /// </summary>
    [RoutePrefix("api/payroll")]
    [SageLicense(new[] { "PR", "APIL" }, Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = "Payroll Lookups")]
    [ApplicationVersionHeader]
    public class PRSPayIDController : BaseApiController
    {
        // Lazy means the pay id service is not created by the constructor; it is created on the
        // first read of Value in the action.
        private readonly Lazy<IPRPayIDLookUpService> _service;

        // The named file request processor goes to the base for the SYSTEM.PRS setup done in the
        // action.
        public PRSPayIDController(Lazy<IPRPayIDLookUpService> service, ICompanyService companyService, INamedFileRequestProcessor namedFileRequestProcessor) : base(companyService, namedFileRequestProcessor)
        {
            // Only the Lazy wrapper is null-checked here; the service itself is resolved later.
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>   
        /// This Api takes filters as optional parameters, Sort, skip and take as parameters and returns list of PRS payids as DTOs
        /// </summary>
        /// <remarks>
        /// Requires permission: AI &gt; Enter Time
        /// </remarks>
        [HttpGet]
        [Route("pay")]
        [APIGroup("Payroll")]
        [ResponseType(typeof(LookupResponse<TimeEntryPayIdResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, Description = "", Type = typeof(System.Collections.Generic.IEnumerable<TimeEntryPayIdResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.Unauthorized, "The user authentication failed", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.Forbidden, "The user is not licensed/permitted", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", null, Type = typeof(string))]
        [SagePermission(new[] { "AI > Enter Time" })]
        [SwaggerElement("X-DatabaseName", false, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-PRSFileName", false, "header", "string", "The name of the PRS file. Must be entered if named files are on for PRS.")]
        [SwaggerElement("X-Credentials", false, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", false, "header", "string", "The license key provided for access to this API.")]
        public IHttpActionResult GetPayIdList(SortDirection SortDirection = SortDirection.Ascending,
                                                     string SortField = "Pay_ID", int Skip = 0, int Take = 0)
        {
            // The context check comes before named-file setup and DTO construction.
            ValidateContext();

            // Named files are configured for SYSTEM.PRS before the Lazy service is touched.
            ValidateNamedFileHeaderAndConfigureNamedFiles(new[] { "SYSTEM.PRS" });

            // No filter fields exist here. SortField defaults to Pay_ID rather than an empty
            // string, so an omitted sort field still sends Pay_ID to the service.
            var timeEntryPayIdRequestDTO = new TimeEntryPayIdRequestDTO
            {
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };

            // Assigned only by the delegate, and read only on the OkResult branch.
            LookupResponse<TimeEntryPayIdResponseDTO> result = null;
            var resultAction = LookupExceptionHandler.ProcessAction(Request, delegate
            {
                // Value creates the service on first use here, inside ProcessAction, before
                // GetPRSPayIds runs.
                result = _service.Value.GetPRSPayIds(timeEntryPayIdRequestDTO);
            });
            // OkResult has no body, so Ok(result) replaces it to return the pay id LookupResponse
            // with a 200.
            if (resultAction is System.Web.Http.Results.OkResult)
            {
                return Ok(result);
            }
            else
            {
                // Any other result from ProcessAction is returned as is.
                return resultAction;
            }
        }
    }
}
