using System.Net;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Helpers;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.AP.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Sage.JsonApi;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Practices.Unity;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Swashbuckle.Swagger.Annotations;

namespace VelreLor.Mobile.WebAPI.Controllers.AP
{
    /// <summary>
    /// Provides ASP.NET API for interacting with the AP Tax.
    /// </summary>
    [RoutePrefix("api/tax")]
    [SageLicense("MP")]
    public class APTaxController : BaseApiController
    {
        #region Get
        /// <summary>
        /// Calls for the AP Tax Group list API
        /// </summary>
        /// <param name="sortField">The name of the field used for sorting. Leave it in blank for default order</param>
        /// <param name="sortDirection">The direction on which the sorting will be done</param>
        /// <param name="skip">number of records to be skipped</param>
        /// <param name="take">number of records to be included</param>
        /// <returns>The HTTP response</returns>
        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("group/v1")]
        [ResponseType(typeof(ApiMultiResponse<APMTaxGroupDTO>))]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiMultiResponse<APMTaxGroupDTO>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", typeof(string))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", typeof(string))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SagePermission()]
        [APIGroup(APIGroupEnum.AccountsPayable)]
        public ApiMultiResponse<APMTaxGroupDTO> GetGroupList(string sortField = null, SortDirection sortDirection = SortDirection.Asc, int skip = 0, int take = 0)
        {
            // The handler runs at once inside CreateApiResponse; any exception it throws
            // propagates out of the action rather than being wrapped in the response.
            return
                    CreateApiResponse<APMTaxGroupDTO>(() =>
                    {
                        return GetGroupListV1(sortField, sortDirection, skip, take);
                    });

        }

        private IEnumerable<APMTaxGroupDTO> GetGroupListV1(string sortField = null, SortDirection sortDirection = SortDirection.Asc, int skip = 0, int take = 0)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            // The connection for this request must be registered before the tax group service is
            // resolved, or it would have no database to use.
            RegisterSQLConnectWithDelegates(
                HttpRequestContext,
                () => SQLServiceConfiguration.APTaxGroupSQLService(_container));
            var service = _container.Resolve<IAPTaxGroupSQLService>();
            // Skip and take default to 0; what a take of 0 means is left to the service, and
            // sortField null keeps its default order.
            APMTaxGroupListSearchDTO filters = new APMTaxGroupListSearchDTO()
            {
                SortField = sortField,
                SortDirection = sortDirection,
                Skip = skip,
                Take = take
            };
            return service.GetList(filters);
        }

        /// <summary>
        /// Calls the API to create <see cref="ApiMultiResponse{TResponse}"/> response message.
        /// </summary>
        /// <typeparam name="TResponse">Response type.</typeparam>
        /// <param name="requestHandler">request handler</param>
        /// <returns>API response</returns>
        private ApiMultiResponse<TResponse> CreateApiResponse<TResponse>(Func<IEnumerable<TResponse>> requestHandler) where TResponse : class
        {
            // The null start value is always replaced by the handler's result, which may itself be
            // null and is returned as Data unchanged.
            IEnumerable<TResponse> data = null;
            data = requestHandler.Invoke();
            return new ApiMultiResponse<TResponse>()
            {
                Data = data
            };
        }
        #endregion


    }
}
