/*
 * Answers GET api/payroll/unionlocal with a sorted, paged list of union locals, optionally
 * narrowed to one union ID. Like the other payroll lookups, it validates the context and the PRS
 * named-file header before building a request DTO. The service runs inside LookupExceptionHandler.
 * When the handler reports OkResult, the data captured from the service is returned; otherwise the
 * handler's result is returned instead.
 */
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Company;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.Common;
using VelreLor.DppApi.NamedFiles;
using VelreLor.TimeEntryServices.Interfaces.Services;
using Swashbuckle.Swagger.Annotations;

namespace VelreLor.DppApi.Controllers.Lookup
{
    [RoutePrefix("api/payroll")]
    [SageLicense("PR", "APIL", Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = "Payroll Lookups")]
    [ApplicationVersionHeader]
    public class PRSUnionLocalController : BaseApiController
    {
        /// <summary>
        /// Lazy, so the union local service is created only on the first Value read inside the
        /// handler's closure.
        /// </summary>
        private readonly Lazy<IPRSUnionLocalLookUpService> _service;

        /// <summary>
        /// The named-file processor goes to the base class; a null service throws
        /// ArgumentNullException during construction.
        /// </summary>
        public PRSUnionLocalController(Lazy<IPRSUnionLocalLookUpService> service, ICompanyService companyService, INamedFileRequestProcessor namedFileRequestProcessor)
            : base(companyService, namedFileRequestProcessor)
        {
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>
        /// Get list of union locals.
        /// </summary>        
        /// <returns>The list of union locals.</returns>
        /// <response code="200">Union local list response object</response>
        /// <response code="401">The user authentication failed</response>
        /// <response code="403">The user is not licensed/permitted</response>
        /// <response code="400">The request validation has failed</response>
        /// <response code="500">The server encountered an unexpected condition which prevented it from fulfilling the request.</response>
        [HttpGet, Route("unionlocal")]
        [APIGroup("Payroll")]
        [SwaggerElement("X-DatabaseName", false, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-PRSFileName", false, "header", "string", "The name of the PRS file. Must be entered if named files are on for PRS.")]
        [SwaggerElement("X-Credentials", false, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", false, "header", "string", "The license key provided for access to this API.")]
        [SagePermission("AI > Enter Time")]
        [ResponseType(typeof(LookupResponse<TimeEntryUnionLocalResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(System.Collections.Generic.IEnumerable<TimeEntryUnionLocalResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", typeof(string))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", typeof(string))]
        public IHttpActionResult GetPRSUnionLocals(string Union_ID = "", SortDirection SortDirection = SortDirection.Ascending,
            string SortField = "", int Skip = 0, int Take = 0)
        {
            ValidateContext();
            // SYSTEM.PRS is the only named file checked, tied to the X-PRSFileName header, and the
            // check happens before any lookup work.
            ValidateNamedFileHeaderAndConfigureNamedFiles(new[] { "SYSTEM.PRS" });
            // Union_ID is the only filter, and an empty value is passed on unchanged, as are
            // SortField, Skip and the default Take of 0.
            var dto = new TimeEntryUnionLocalRequestDTO
            {
                Union_ID = Union_ID,
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };

            // The result is written from inside the closure because ProcessAction hands back only
            // an action result; it stays null until the service call completes.
            LookupResponse<TimeEntryUnionLocalResponseDTO> lookup = null;
            var result = LookupExceptionHandler.ProcessAction(Request, () => { lookup = _service.Value.GetPRSUnionLocals(dto); });
            // An OkResult is swapped for Ok carrying the captured list; any other handler result
            // is returned as is and the list is not used.
            if (result is System.Web.Http.Results.OkResult)
            {
                return Ok(lookup);
            }

            return result;
        }
    }
}
