/*
 * Answers GET api/payroll/unionclass with a sorted, paged list of union classes, optionally
 * narrowed by union ID and union local. The action validates the request context, checks the PRS
 * named-file header and copies the query values into a request DTO. It then runs the lookup
 * service inside LookupExceptionHandler. On success it returns the captured lookup; otherwise the
 * handler's own result goes back unchanged.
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
    public class PRSUnionClassController : BaseApiController
    {
        /// <summary>
        /// Lazy, so the lookup service is built only when the action reaches _service.Value inside
        /// the handler's closure.
        /// </summary>
        private readonly Lazy<IPRSUnionClassLookUpService> _service;

        /// <summary>
        /// Passes the named-file request processor to the base class; a null service throws
        /// ArgumentNullException before any request is served.
        /// </summary>
        public PRSUnionClassController(Lazy<IPRSUnionClassLookUpService> service, ICompanyService companyService, INamedFileRequestProcessor namedFileRequestProcessor)
            : base(companyService, namedFileRequestProcessor)
        {
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>
        /// Get list of union classes.
        /// </summary>        
        /// <returns>The list of union classes.</returns>
        /// <response code="200">Union class list response object</response>
        /// <response code="401">The user authentication failed</response>
        /// <response code="403">The user is not licensed/permitted</response>
        /// <response code="400">The request validation has failed</response>
        /// <response code="500">The server encountered an unexpected condition which prevented it from fulfilling the request.</response>
        [HttpGet, Route("unionclass")]
        [APIGroup("Payroll")]
        [SwaggerElement("X-DatabaseName", false, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-PRSFileName", false, "header", "string", "The name of the PRS file. Must be entered if named files are on for PRS.")]
        [SwaggerElement("X-Credentials", false, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", false, "header", "string", "The license key provided for access to this API.")]
        [SagePermission("AI > Enter Time")]
        [ResponseType(typeof(LookupResponse<TimeEntryUnionClassResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(System.Collections.Generic.IEnumerable<TimeEntryUnionClassResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", typeof(string))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", typeof(string))]
        public IHttpActionResult GetPRSUnionClasses(string Union_ID = "", string Union_Local = "", SortDirection SortDirection = SortDirection.Ascending,
            string SortField = "", int Skip = 0, int Take = 0)
        {
            ValidateContext();
            // SYSTEM.PRS is the only file listed, matching the X-PRSFileName header described
            // above; the check runs before the lookup is attempted.
            ValidateNamedFileHeaderAndConfigureNamedFiles(new[] { "SYSTEM.PRS" });
            // Query values are copied as given: empty filters, an empty SortField and a Take of 0
            // reach the service unchanged.
            var dto = new TimeEntryUnionClassRequestDTO
            {
                Union_ID = Union_ID,
                Union_Local = Union_Local,
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };

            // The lookup is assigned inside the closure because ProcessAction returns only an
            // action result; it stays null unless the service call completes.
            LookupResponse<TimeEntryUnionClassResponseDTO> lookup = null;
            var result = LookupExceptionHandler.ProcessAction(Request, () => { lookup = _service.Value.GetPRSUnionClasses(dto); });
            // Only an OkResult leads to the lookup being returned. Any other result from the
            // handler is returned as is, and the lookup is ignored.
            if (result is System.Web.Http.Results.OkResult)
            {
                return Ok(lookup);
            }

            return result;
        }
    }
}
