/*
 * Serves the GET api/payroll/employee lookup, filtered by employee status with sort and paging.
 * The action checks the context, then calls the base named-file step with MASTER.PRM before
 * building a TimeEntryEmployeeRequestDTO. The lazily held employee lookup service is resolved and
 * called inside LookupExceptionHandler.ProcessAction. An OkResult is turned into Ok carrying the
 * captured LookupResponse, and any other result is returned unchanged.
 */
using System;
using System.Collections.Generic;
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
    /// Routes sit under api/payroll. The license attribute requires the PR and APIL codes joined
    /// with AND, and the authorization attribute uses the Payroll Lookups API id.
    /// </summary>
    [RoutePrefix("api/payroll")]
    [SageLicense(new[] { "PR", "APIL" }, Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = "Payroll Lookups")]
    [ApplicationVersionHeader]
    public class PRMEmployeeController : BaseApiController
    {
        // Held as Lazy, so the lookup service instance is created only when Value is first read in
        // the action, not when the controller is constructed.
        private readonly Lazy<IPRMEmployeeLookUpService> _service;

        // The base receives a named file request processor instead of a transaction factory, which
        // supports the named-file call made in the action.
        public PRMEmployeeController(Lazy<IPRMEmployeeLookUpService> service, ICompanyService companyService, INamedFileRequestProcessor namedFileRequestProcessor) : base(companyService, namedFileRequestProcessor)
        {
            // Null-checks the Lazy wrapper itself. A factory that later fails would surface only
            // when Value is read.
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>   
        /// This Api takes filters as optional parameters, Sort, skip and take as parameters and returns list of PRM employee as DTOs
        /// </summary>
        /// <remarks>
        /// Requires permission: AI &gt; Enter Time
        /// </remarks>
        [HttpGet]
        [Route("employee")]
        [APIGroup("Payroll")]
        [ResponseType(typeof(LookupResponse<TimeEntryEmployeeResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, Description = "", Type = typeof(System.Collections.Generic.IEnumerable<TimeEntryEmployeeResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.Unauthorized, "The user authentication failed", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.Forbidden, "The user is not licensed/permitted", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", null, Type = typeof(string))]
        [SagePermission(new[] { "AI > Enter Time" })]
        [SwaggerElement("X-DatabaseName", false, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-PRMFileName", false, "header", "string", "The name of the PRM file. Must be entered if named files are on for PRM.")]
        [SwaggerElement("X-Credentials", false, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", false, "header", "string", "The license key provided for access to this API.")]
        public IHttpActionResult GetPRMEmployees(PRMEmployeeStatus PRMEmployeeStatus = PRMEmployeeStatus.All,
                                                  SortDirection SortDirection = SortDirection.Ascending, string SortField = "",
                                                  int Skip = 0, int Take = 0)
        {
            // Runs first, so a request is checked before any named-file setup or DTO construction.
            ValidateContext();

            // Passes MASTER.PRM as the file list. This comes before the service is resolved, so
            // the named-file setup is in place when Value creates the service.
            ValidateNamedFileHeaderAndConfigureNamedFiles(new[] { "MASTER.PRM" });

            // PRMEmployeeStatus defaults to All when omitted. It and the sort and paging values go
            // to the service unchanged.
            TimeEntryEmployeeRequestDTO timeEntryEmployeeRequestDTO = new TimeEntryEmployeeRequestDTO
            {
                PRMEmployeeStatus = PRMEmployeeStatus,
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };

            // Stays null unless the delegate assigns it, and is read only on the OkResult branch.
            LookupResponse<TimeEntryEmployeeResponseDTO> result = null;
            var resultAction = LookupExceptionHandler.ProcessAction(Request, delegate
            {
                // Reading Value here creates the service on first use inside ProcessAction, so a
                // failure in that creation occurs within the handler's delegate as well.
                result = _service.Value.GetListByEmployeeStatus(timeEntryEmployeeRequestDTO);
            });
            // OkResult has no body, so it is replaced with Ok(result) to return the employee
            // LookupResponse.
            if (resultAction is System.Web.Http.Results.OkResult)
            {
                return Ok(result);
            }
            else
            {
                // Any other result from ProcessAction goes back unchanged.
                return resultAction;
            }
        }
    }
}
