/*
 * Serves the GET api/jobcost/job lookup, which takes no filter at all, only sort direction, sort
 * field, skip and take. Those values are packed into a TimeEntryJobRequestDTO and passed to the
 * job lookup service's GetList inside LookupExceptionHandler.ProcessAction. The action then
 * returns Ok with the captured LookupResponse when ProcessAction gives an OkResult. Any other
 * result it passes back to the client unchanged.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingServices.Company;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.DppApi.Attributes;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;
using VelreLor.DppApi.Common;

namespace VelreLor.DppApi.Controllers.Lookup
{
    /// <summary>
    /// Shares the api/jobcost prefix, the two-code AND license rule and the JobCost Lookups API id
    /// with the other job cost lookup controllers.
    /// </summary>
    [RoutePrefix("api/jobcost")]
    [SageLicense(new[] { "JC", "APIL" }, Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = "JobCost Lookups")]
    [ApplicationVersionHeader]
    public class JCMJobController : BaseApiController
    {
        private readonly IJCMJobLookUpService _jcmJobLookUpService;

        public JCMJobController(IJCMJobLookUpService jcmJobLookUpService, ICompanyService companyService, IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
        {
            // Null injection fails fast with ArgumentNullException naming the constructor
            // parameter.
            _jcmJobLookUpService = jcmJobLookUpService ?? throw new ArgumentNullException(nameof(jcmJobLookUpService));
        }

        /// <summary>
        ///  This Api takes Sort(default direction Ascending), skip and take as parameters and returns list of job costing job  
        /// </summary>
        /// <remarks>
        /// Requires permission: AI &gt; Enter Time
        /// </remarks>
        [HttpGet]
        [Route("job")]
        [APIGroup("JobCost")]
        [ResponseType(typeof(LookupResponse<TimeEntryJobResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, Description = "", Type = typeof(System.Collections.Generic.IEnumerable<TimeEntryJobResponseDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.Unauthorized, "The user authentication failed", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.Forbidden, "The user is not licensed/permitted", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", null, Type = typeof(string))]
        [SagePermission(new[] { "AI > Enter Time" })]
        [SwaggerElement("X-DatabaseName", false, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", false, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", false, "header", "string", "The license key provided for access to this API.")]
        public IHttpActionResult GetJCMJob(SortDirection SortDirection = SortDirection.Ascending, string SortField = "",
                                            int Skip = 0, int Take = 0)
        {
            // Runs before the DTO is built, so the lookup service is not touched until the context
            // check has been called.
            ValidateContext();

            // Only the sort and paging members are set. For example, a bare request sends
            // Ascending, an empty sort field, and Skip and Take of 0 to GetList.
            var jcmJobRequestDTO = new TimeEntryJobRequestDTO
            {
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };

            // Assigned only inside the delegate, and read only when the OkResult branch is taken.
            LookupResponse<TimeEntryJobResponseDTO> result = null;
            var resultAction = LookupExceptionHandler.ProcessAction(Request, delegate
            {
                // Uses the service's GetList; the delegate stores the value because ProcessAction
                // returns an action result rather than data.
                result = _jcmJobLookUpService.GetList(jcmJobRequestDTO);
            });
            // OkResult carries no body, so it is swapped for Ok(result) to send the LookupResponse
            // with a 200.
            if (resultAction is System.Web.Http.Results.OkResult)
            {
                return Ok(result);
            }
            else
            {
                // Any other result from ProcessAction goes back as is, without the captured
                // result.
                return resultAction;
            }
        }

        }
}
