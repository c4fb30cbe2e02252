/*
 * Reads, searches and saves project change orders. Reads and saves go through a Pervasive
 * connection and the full change order service. Search goes through a SQL connection and a
 * separate SQL service. Each service is registered in the shared _container by a delegate just
 * before it is resolved. Save returns an ApiSingleResponse rather than an IHttpActionResult and
 * runs its work inside CreateApiResponse, which turns a ValidationException into an error entry in
 * the response body; any other exception leaves the action uncaught.
 */
namespace VelreLor.Mobile.WebAPI.Controllers
{
    using Microsoft.Practices.Unity;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingServiceConfiguration;
    using VelreLor.AccountingServices.Interfaces.Service.PJ;
    using VelreLor.AccountingServices.Interfaces.Services;
    using VelreLor.Mobile.WebAPI.Attributes;
    using VelreLor.Mobile.WebAPI.Services.Configuration;
    using Sage.JsonApi;
    using Swashbuckle.Swagger.Annotations;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Web.Http;
    using System.Web.Http.Description;

    /// <summary>
    /// Contract Control - Change Order
    /// </summary>    
    [RoutePrefix("api/changeorder")]
    [SageLicense("MP")]
    public class PJDChangeOrderController : BaseApiController
    {
        /// <summary>
        /// Retrieves all fields from a Change Order by its IX
        /// </summary>       
        /// <remarks>The endpoint to retrieve all fields from a Change Order by its IX. 
        /// 
        /// Returns 401 if invalid credentials.</remarks>.        
        /// <response code="200">Successful Response</response>          
        /// <response code="500">Fail to get a change order by IX</response>  
        [HttpGet]
        [Route("")]
        [APIGroup("Project Management")]
        [ResponseType(typeof(PJDChangeOrderItemDTO))]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(PJDChangeOrderItemDTO))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SagePermission()]
        public IHttpActionResult GetByCOIndex(double coIndex)
        {
            // Same preamble as the other actions: validate, register the server, then register the
            // Pervasive connection, whose delegate registers IPJDChangeOrderFullService for the
            // Resolve below.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJDChangeOrderFullService(_container);
            });                 

            var service = _container.Resolve<IPJDChangeOrderFullService>();
            // coIndex is a double bound from the query string and passed straight through; what an
            // unknown index returns is left to the service.
            var result = service.GetByCOIndex(coIndex);

            return Ok(result);
        }

        /// <summary>
        /// Searches change orders with optional filters, sorting and paging, all taken from the
        /// query string. The list parameters use FromUri so that repeated query keys bind into a
        /// List&lt;string&gt;.
        /// </summary>
        [HttpGet]
        [Route("search")]
        [APIGroup("Project Management")]
        [ResponseType(typeof(PJDChangeOrderListReturnDTO))]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(PJDChangeOrderListReturnDTO))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SagePermission()]
        public IHttpActionResult Search(string job = "", bool? reviseContractAmount = null, [FromUri]List<string> statuses = null,
            string keyword = null, [FromUri]List<string> searchColumns = null, SortDirection sortDirection = SortDirection.ASC,
            string sortField = null, int skip = 0, int take = 0)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext, () =>
            {
                SQLServiceConfiguration.PJDChangeOrderSQLService(_container);
            });
            var service = _container.Resolve<IPJDChangeOrderSQLService>();

            // Only searchColumns is replaced with an empty list when absent; statuses is passed as
            // is and may be null. skip and take default to 0 and reach the service unchanged.
            var searchDTO = new PJDChangeOrderListSearchDTO
            {                
                Job = job,
                Keyword = keyword,
                ReviseContractAmount = reviseContractAmount,
                SearchColumns = searchColumns ?? new List<string>(),
                Skip = skip,
                SortDirection = sortDirection,
                SortField = sortField,
                Statuses = statuses,
                Take = take
            };
            var result = service.Search(searchDTO);
            return Ok(result);
        }

        /// <summary>
        /// Saves a Change Order       
        /// </summary>
        /// <remarks>Updated PJ > Contract Control - Change Order</remarks>.                
        [HttpPost]
        [Route("save/v1")]
        [APIGroup("Project Management")]
        [ResponseType(typeof(ApiSingleResponse<double>))]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<double>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", Type = typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", Type = typeof(string))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SagePermission("MP > Contract Control Change Orders")]
        public ApiSingleResponse<double> Save(PJDChangeOrderSaveDTO dto)
        {
            // The upsert runs inside CreateApiResponse, so a ValidationException raised while
            // validating, registering or saving comes back as a normal response body with Errors
            // set instead of failing the request.
            return CreateApiResponse(() => UpsertChangeOrder(dto));            
        }

        /// <summary>
        /// Runs the full register-and-resolve sequence inside the try of CreateApiResponse and
        /// returns the double produced by the service's Save, which becomes Data on success.
        /// </summary>
        private double UpsertChangeOrder(PJDChangeOrderSaveDTO dto)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () =>
            {
                ServiceConfiguration.PJDChangeOrderFullService(_container);
            });

            var service = _container.Resolve<IPJDChangeOrderFullService>();
            var result = service.Save(dto);
            return result;
        }

        /// <summary>
        /// Runs requestHandler once and builds the response from its outcome; only
        /// ValidationException is caught, and its message becomes a single ApiError with Data left
        /// unset. For example, a handler returning 42.0 yields Data 42.0 and no Errors. A handler
        /// throwing ValidationException("Job required") yields one error whose Detail is "Job
        /// required". Any other exception propagates.
        /// </summary>
        private ApiSingleResponse<TResponse> CreateApiResponse<TResponse>(Func<TResponse> requestHandler)
        {
            ApiError error = null;
            // Starts at default(TResponse), which is 0 for double, but is placed in the response
            // only when no error was caught.
            TResponse data = default(TResponse);
            try
            {
                data = requestHandler();
            }
            catch (ValidationException ex)
            {
                error = CreateError(ex.Message);
            }

            // error is non-null only when the catch ran, so this branch and the success branch
            // below never both apply.
            if (error != null)
            {
                return new ApiSingleResponse<TResponse>
                {
                    Errors = new ApiError[] { error }
                };
            }

            return new ApiSingleResponse<TResponse>
            {
                Data = data
            };
        }

        /// <summary>
        /// Builds an error that carries only the message in Detail and a freshly generated Id, so
        /// each failure gets a distinct error id; every other field stays null.
        /// </summary>
        private ApiError CreateError(string errorMessage)
        {
            return new ApiError
            {
                Id = Guid.NewGuid(),
                Code = null,
                Title = null,
                Detail = errorMessage,
                Links = null,
                Meta = null
            };
        }
    }
}
