/*
 * Exposes GET api/jobcost/category, which lists job cost categories for a cost code, extra and job
 * through an injected IJCMCategoriesLookUpService. A request passes the base context check, and
 * its query options are copied into a TimeEntryCategoryRequestDTO, with CostCode landing in the
 * Cost_Code field. The service runs inside LookupExceptionHandler.ProcessAction; on an OkResult
 * the captured list is returned, and any other result goes back as the handler produced it. Unlike
 * the equipment lookups, sorting defaults to the Category field.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Http.Results;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingServices.Company;
using VelreLor.DppApi.Attributes;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.DppApi.Common;
using Sage.JsonApi;
using Swashbuckle.Swagger.Annotations;

namespace VelreLor.DppApi.Controllers.Lookup
{
    /// <summary>
    /// Both the job cost product license and the API license are required (AND), plus DPP
    /// authorization for the job cost API identifier.
    /// </summary>
    [RoutePrefix("api/jobcost")]
    [SageLicense(new[] { Constant.JC_PRODUCTCODE, Constant.API_LICENSE }, Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = Constant.ApiIdentifiers.JobCost)]
    [ApplicationVersionHeader]
    public class JCMCategoriesController : BaseApiController
    {
        // Set once in the constructor and never null afterwards.
        private readonly IJCMCategoriesLookUpService _service;

        /// <summary>Constructor for JCMCategories controller</summary>
        /// <param name="service">Service model class object</param>
        /// <param name="companyService">The <see cref="ICompanyService" /> for this request</param>
        /// <param name="pervasiveTransactionFactory">The <see cref="IPervasiveTransactionFactory" /> for this request</param>
        public JCMCategoriesController(IJCMCategoriesLookUpService service, ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory)
            : base(companyService, pervasiveTransactionFactory)
        {
            // A null service throws ArgumentNullException at construction instead of failing on
            // the first request.
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }


        /// <summary>
        /// List of Categories based on Cost Code.
        /// </summary>
        /// <param name="CostCode">costCode</param>
        /// <param name="Extra">no extras character will be defaulted. </param>
        /// <param name="Job">Job</param>
        /// <param name="SortDirection">indicates sorting order</param>
        /// <param name="SortField">column name for sorting</param>
        /// <param name="Skip">specifies how many rows to be skipped</param>
        /// <param name="Take">specifies how many rows to be returned</param>
        /// <returns>
        /// An <see cref="IHttpActionResult" /> of the <see cref="TimeEntryCategoryResponseDTO" />.
        /// </returns>
        [HttpGet]
        [Route("category")]
        [APIGroup(Constant.ApiGroup.JobCost)]
        [VelreLor.DppApi.Attributes.SagePermission(Constant.SecurityTasks.EnterTime)]
        [ResponseType(typeof(LookupResponse<TimeEntryCategoryResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.OK, "", Type = typeof(IEnumerable<TimeEntryCategoryResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
        [SwaggerElement(Constant.HttpHeaderDatabaseAlias, false, description: Constant.HttpHeaderDatabaseAliasDescription)]
        [SwaggerElement(Constant.HttpHeaderCredentials, false, description: Constant.HttpHeaderCredentialsDescription)]
        [SwaggerElement(Constant.HttpHeaderDppKey, false, description: Constant.HttpHeaderDppKeyDescription)]
        public IHttpActionResult GetList(string CostCode = "",
            string Extra = "",
            string Job = "",
            SortDirection SortDirection = SortDirection.ASC,
            string SortField = "Category",
            int Skip = 0,
            int Take = 0)
        {
            // Checked before the DTO is built, so a request with an invalid context does no lookup
            // work.
            ValidateContext();
            // Values are copied unchanged; with no query string the DTO holds empty CostCode,
            // Extra and Job, ascending order on Category, Skip 0 and Take 0.
            var requestDto = new TimeEntryCategoryRequestDTO()
            {
                Cost_Code = CostCode,
                Extra = Extra,
                Job = Job,
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };
            // Stays null unless the lambda below runs to the point of assigning it.
            LookupResponse<TimeEntryCategoryResponseDTO> result = null;
            // ProcessAction reports only success or failure as an action result; the categories
            // reach this method through the variable the lambda assigns.
            var httpActionResult = LookupExceptionHandler.ProcessAction(this.Request, () => { result = _service.GetList(requestDto); });
            // OkResult has no content, so success is answered with a new Ok holding the list.
            if (httpActionResult is OkResult)
            {
                return Ok(result);
            }
            else
            {
                // A non-OK result, such as an error response produced by the handler, is returned
                // without change.
                return httpActionResult;
            }
        }
    }
}
