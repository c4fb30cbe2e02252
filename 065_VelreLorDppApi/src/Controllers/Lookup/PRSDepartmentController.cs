/*
 * Serves the GET api/payroll/department lookup, with an optional department filter plus sort and
 * paging. The action checks the context, configures named files for SYSTEM.PRS through the base
 * class, and builds a TimeEntryDepartmentRequestDTO. It then calls the lazily created department
 * lookup service inside LookupExceptionHandler.ProcessAction. The captured LookupResponse is
 * returned with Ok only when ProcessAction gives an OkResult; otherwise its result is passed back.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using VelreLor.AccountingCore.DTO;
using System.Web.Http.Description;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingServices.Company;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.Common;
using VelreLor.DppApi.NamedFiles;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;
using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.DppApi.Controllers.Lookup
{
    /// <summary>
    /// Same payroll prefix, two-code AND license rule and Payroll Lookups API id as the employee
    /// and pay id controllers.
    /// </summary>
    [RoutePrefix("api/payroll")]
    [SageLicense(new[] { "PR", "APIL" }, Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = "Payroll Lookups")]
    [ApplicationVersionHeader]
    public class PRSDepartmentController : BaseApiController
    {
        // Lazy defers building the department service until the action reads Value, which happens
        // only after named-file setup.
        private readonly Lazy<IPRSDepartmentLookUpService> _service;

        // Hands the named file request processor to the base, which the action relies on through
        // ValidateNamedFileHeaderAndConfigureNamedFiles.
        public PRSDepartmentController(Lazy<IPRSDepartmentLookUpService> service, ICompanyService companyService, INamedFileRequestProcessor namedFileRequestProcessor) : base(companyService, namedFileRequestProcessor)
        {
            // Null-checks the Lazy wrapper; a failure inside its factory would appear only on
            // first access to Value.
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>   
        /// This Api takes filters as optional parameters, Sort, skip and take as parameters and returns list of department as DTOs
        /// </summary>
        /// <remarks>
        /// Requires permission: AI &gt; Enter Time
        /// </remarks>
        [HttpGet]
        [Route("department")]
        [APIGroup("Payroll")]
        [ResponseType(typeof(LookupResponse<TimeEntryDepartmentResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, Description = "", Type = typeof(System.Collections.Generic.IEnumerable<TimeEntryDepartmentResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.Unauthorized, "The user authentication failed", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.Forbidden, "The user is not licensed/permitted", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", null, Type = typeof(string))]
        [SagePermission(new[] { "AI > Enter Time" })]
        [SwaggerElement("X-DatabaseName", false, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-PRSFileName", false, "header", "string", "The name of the PRS file. Must be entered if named files are on for PRS.")]
        [SwaggerElement("X-Credentials", false, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", false, "header", "string", "The license key provided for access to this API.")]
        public IHttpActionResult ByDepartmentDTO(string Department = "",
                                                   SortDirection SortDirection = SortDirection.Ascending, string SortField = "",
                                                   int Skip = 0, int Take = 0)
        {
            // This action name does not start with Get, so the HttpGet attribute is what maps it
            // to GET. The context check then runs before any other work.
            ValidateContext();

            // Uses SYSTEM.PRS, the same file list as the pay id lookup, and runs before the Lazy
            // service is resolved.
            ValidateNamedFileHeaderAndConfigureNamedFiles(new[] { "SYSTEM.PRS" });

            // An empty Department and zero Skip or Take are forwarded as is, so the service
            // decides what they mean.
            TimeEntryDepartmentRequestDTO timeEntryDepartmentRequestDTO = new TimeEntryDepartmentRequestDTO
            {
                Department = Department,
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };

            // Null until the delegate runs the service, and read only when ProcessAction reports
            // OkResult.
            LookupResponse<TimeEntryDepartmentResponseDTO> result = null;
            var resultAction = LookupExceptionHandler.ProcessAction(Request, delegate
            {
                // First access to Value builds the service here, inside ProcessAction, and the
                // service's GetList result is stored in the captured local.
                result = _service.Value.GetList(timeEntryDepartmentRequestDTO);
            });
            // Since OkResult carries no content, it is swapped for Ok(result) so the department
            // LookupResponse is sent.
            if (resultAction is System.Web.Http.Results.OkResult)
            {
                return Ok(result);
            }
            else
            {
                // Non-OK results are returned unchanged, and the captured result is not used.
                return resultAction;
            }
        }
    }
}
