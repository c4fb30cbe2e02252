/*
 * Exposes GET api/equipment/costcode, which lists equipment cost codes through an injected
 * IEQMCostCodeLookUpService. Each request first runs the base controller's context check, then
 * copies its query-string options (equipment, sort, skip, take) into a request DTO. The service
 * call runs inside LookupExceptionHandler.ProcessAction, which turns it into an action result.
 * Only when that result is an OkResult does the controller send the lookup data captured by the
 * lambda; otherwise it returns the handler's result unchanged.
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
    /// Access needs both the equipment product license and the API license (AND operator), plus DPP
    /// authorization for the equipment API identifier.
    /// </summary>
    [RoutePrefix("api/equipment")]
    [SageLicense(new[] { Constant.EQ_PRODUCTCODE, Constant.API_LICENSE }, Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = Constant.ApiIdentifiers.Equipment)]
    [ApplicationVersionHeader]
    public class EQMCostCodeController : BaseApiController
    {
        // Checked for null in the constructor, so GetEQMCostCodes uses it without further checks.
        private readonly IEQMCostCodeLookUpService _service;

        /// <summary>Constructor for cost codes controller.</summary>
        /// <param name="service">Service model class object.</param>
        /// <param name="companyService">The <see cref="ICompanyService" /> for this request</param>
        /// <param name="pervasiveTransactionFactory">The <see cref="IPervasiveTransactionFactory" /> for this request</param>
        public EQMCostCodeController(IEQMCostCodeLookUpService service, ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory)
            : base(companyService, pervasiveTransactionFactory)
        {
            // A missing service fails when the controller is built, with ArgumentNullException,
            // rather than later inside a request.
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>
        /// List of Cost codes.
        /// </summary>
        /// <param name="Equipment">Equipment Number</param>
        /// <param name="SortDirection">indicates sorting order</param>
        /// <param name="SortField">column name for sorting</param>
        /// <param name="Skip">specifies how many rows to be skipped</param>
        /// <param name="Take">specifies how many rows to be returned</param>
        /// <returns>
        /// An <see cref="IHttpActionResult" /> of the <see cref="TimeEntryEQCostCodeResponseDTO" />.
        /// </returns>
        [HttpGet]
        [Route("costcode")]
        [APIGroup(Constant.ApiGroup.Equipment)]
        [VelreLor.DppApi.Attributes.SagePermission(Constant.SecurityTasks.EnterTime)]
        [ResponseType(typeof(LookupResponse<TimeEntryEQCostCodeResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.OK, "", Type = typeof(IEnumerable<TimeEntryEQCostCodeResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
        [SwaggerElement(Constant.HttpHeaderDatabaseAlias, false, description: Constant.HttpHeaderDatabaseAliasDescription)]
        [SwaggerElement(Constant.HttpHeaderCredentials, false, description: Constant.HttpHeaderCredentialsDescription)]
        [SwaggerElement(Constant.HttpHeaderDppKey, false, description: Constant.HttpHeaderDppKeyDescription)]
        public IHttpActionResult GetEQMCostCodes(string Equipment = "",
            SortDirection SortDirection = SortDirection.ASC,
            string SortField = "",
            int Skip = 0,
            int Take = 0)
        {
            // Runs before any lookup work, so a request whose context fails the check never
            // reaches the service.
            ValidateContext();
            // Defaults pass through as given: an empty Equipment and SortField and a Skip and Take
            // of 0 reach the service unchanged, so how a Take of 0 is read is left to the service.
            var requestDto = new TimeEntryEQCostCodeRequestDTO()
            {
                Equipment = Equipment,
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };
            // Declared outside the lambda so the lambda can assign it; it stays null if the
            // service call does not complete.
            LookupResponse<TimeEntryEQCostCodeResponseDTO> result = null;
            // ProcessAction runs the lambda and reports its outcome only as an action result; the
            // lookup data itself travels back through the captured result variable.
            var httpActionResult = LookupExceptionHandler.ProcessAction(this.Request, () => { result = _service.GetList(requestDto); });
            // The handler's OkResult carries no body, so a fresh Ok is built with the data; any
            // other result, such as an error response, is passed straight back.
            if (httpActionResult is OkResult)
            {
                return Ok(result);
            }
            else
            {
                return httpActionResult;
            }
        }
    }
}
