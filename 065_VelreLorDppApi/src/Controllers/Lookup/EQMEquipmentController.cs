using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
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
    /// Shares the api/equipment prefix with the cost code controller. This action takes the empty
    /// route, the bare prefix.
    /// </summary>
    [RoutePrefix("api/equipment")]
    [SageLicense(new[] { Constant.EQ_PRODUCTCODE, Constant.API_LICENSE }, Operator = SageAuthorizationOperator.AND)]
    [DPPAuthorization(ApiId = Constant.ApiIdentifiers.Equipment)]
    [ApplicationVersionHeader]
    public class EQMEquipmentController : BaseApiController
    {
        // Injected directly and checked for null in the constructor.
        private readonly IEQPayrollLookupService _service;

        /// <summary>Constructor for equipment controller</summary>
        /// <param name="service">Service model class object</param>
        /// <param name="companyService">The <see cref="ICompanyService" /> for this request</param>
        /// <param name="pervasiveTransactionFactory">The <see cref="IPervasiveTransactionFactory" /> for this request</param>
        public EQMEquipmentController(IEQPayrollLookupService service, ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory)
            : base(companyService, pervasiveTransactionFactory)
        {
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>
        /// Equipment List.
        /// This service only supports for Version 4 WebAPI endpoint.
        /// </summary>
        /// <remarks>
        /// This service only supports for Version 4 WebAPI endpoint.
        /// </remarks>
        /// <param name="Status">Status</param>
        /// <param name="SortDirection">indicates sorting order</param>
        /// <param name="SortField">column name for sorting</param>
        /// <param name="Skip">specifies how many rows to be skipped</param>
        /// <param name="Take">specifies how many rows to be returned</param>
        /// <returns>
        /// An <see cref="IHttpActionResult" /> of the <see cref="TimeEntryEquipmentResponseDTO" />.
        /// </returns>
        [HttpGet]
        [Route("")]
        [APIGroup(Constant.ApiGroup.Equipment)]
        [VelreLor.DppApi.Attributes.SagePermission(Constant.SecurityTasks.EnterTime)]
        [ResponseType(typeof(LookupResponse<TimeEntryEquipmentResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.OK, "", Type = typeof(IEnumerable<TimeEntryEquipmentResponseDTO>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
        [SwaggerElement(Constant.HttpHeaderDatabaseAlias, false, description: Constant.HttpHeaderDatabaseAliasDescription)]
        [SwaggerElement(Constant.HttpHeaderCredentials, false, description: Constant.HttpHeaderCredentialsDescription)]
        [SwaggerElement(Constant.HttpHeaderDppKey, false, description: Constant.HttpHeaderDppKeyDescription)]
        public IHttpActionResult GetList(string Status ="",
            SortDirection SortDirection = SortDirection.ASC,
            string SortField = "",
            int Skip = 0,
            int Take = 0)
        {
            // Runs before the exception handler, so a context failure is not mapped by it.
            ValidateContext();
            // Status defaults to an empty string, which is passed on as a filter value unchanged.
            var requestDto = new TimeEntryEquipmentRequestDTO()
            {
                Status = Status,
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };
            // Stays null unless the service call completes. It is read only on the OK branch.
            LookupResponse<TimeEntryEquipmentResponseDTO> result = null;
            // The exception handler decides the HTTP result. A non-OK result means the service
            // failed and result must not be used.
            var httpActionResult = LookupExceptionHandler.ProcessAction(Request, () => result = _service.GetList(requestDto));
            // Only an OkResult lets the collected lookup data go out.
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
