/*
 * Answers GET api/payroll/union with a sorted, paged list of unions; unlike the class and local
 * lookups, it takes no filter values. The action validates the context and the PRS named-file
 * header, then builds a request DTO from the sort and paging values. It runs the service through
 * LookupExceptionHandler. The captured lookup is returned only when the handler reports OkResult.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Company;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.Common;
using VelreLor.DppApi.NamedFiles;
using VelreLor.TimeEntryServices.Interfaces.Services;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.DppApi.Controllers.Lookup
{
    [RoutePrefix("api/payroll")]
    [SageLicense("PR", "APIL", Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = "Payroll Lookups")]
    [ApplicationVersionHeader]
    public class PRSUnionController : BaseApiController
    {
        /// <summary>
        /// Lazy, so the union lookup service is constructed only when the handler's closure first
        /// reads Value.
        /// </summary>
        private readonly Lazy<IPRSUnionLookUpService> _service;

        /// <summary>
        /// The base constructor receives the named-file processor here; a null service is rejected
        /// with ArgumentNullException.
        /// </summary>
        public PRSUnionController(Lazy<IPRSUnionLookUpService> service, ICompanyService companyService, INamedFileRequestProcessor namedFileRequestProcessor)
            : base(companyService, namedFileRequestProcessor)
        {
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>
        /// Get list of unions.
        /// </summary>        
        /// <returns>The list of unions.</returns>
        /// <response code="200">Union list response object</response>
        /// <response code="401">The user authentication failed</response>
        /// <response code="403">The user is not licensed/permitted</response>
        /// <response code="500">The server encountered an unexpected condition which prevented it from fulfilling the request.</response>
        [HttpGet, Route("union")]
        [APIGroup("Payroll")]
        [SwaggerElement("X-DatabaseName", false, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-PRSFileName", false, "header", "string", "The name of the PRS file. Must be entered if named files are on for PRS.")]
        [SwaggerElement("X-Credentials", false, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", false, "header", "string", "The license key provided for access to this API.")]
        [SagePermission("AI > Enter Time")]
        [ResponseType(typeof(LookupResponse<TimeEntryUnionResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(System.Collections.Generic.IEnumerable<TimeEntryUnionResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", typeof(string))]
        public IHttpActionResult GetPRSUnions(SortDirection SortDirection = SortDirection.Ascending,
            string SortField = "", int Skip = 0, int Take = 0)
        {
            ValidateContext();
            // The PRS named-file header is checked and configured before the service is reached,
            // so the lookup runs against the file it selects.
            ValidateNamedFileHeaderAndConfigureNamedFiles(new[] { "SYSTEM.PRS" });
            // Only sort and paging values are sent; Skip and Take pass through as given, including
            // the default Take of 0.
            var dto = new TimeEntryUnionRequestDTO
            {
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };

            // ProcessAction yields only an action result, so the data is captured through this
            // local; it remains null if the service call does not complete.
            LookupResponse<TimeEntryUnionResponseDTO> lookup = null;
            var result = LookupExceptionHandler.ProcessAction(Request, () => { lookup = _service.Value.GetPRSUnions(dto); });
            // Success is recognised only by an OkResult, which is then replaced by Ok carrying the
            // lookup data; every other result is returned unchanged.
            if (result is System.Web.Http.Results.OkResult)
            {
                return Ok(lookup);
            }

            return result;
        }
    }
}
