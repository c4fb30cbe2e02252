using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.JC;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingCore.Models;
using Swashbuckle.Swagger.Annotations;
using Sage.JsonApi;
using VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.Mobile.WebAPI.Controllers.JC
{
    /// <summary>
    /// Commitment API controller.
    /// </summary>
    [RoutePrefix("api/commitment")]
    public class JCCommitmentController : BaseApiController
    {
        #region Public methods

        /// <summary>
        /// Get Commitment from Id.
        /// Permission: "Job cost maintenance"
        /// </summary>
        /// <param name="commitmentId">Commitment Id from which the Commitment is sought.</param>
        /// <returns>Return the commitment if found. Otherwise, rerutns error.</returns>
        [HttpPost]
        [Route("getbyid")]
        [APIGroup("JobCost - Commitment")]
        [SagePermission]        
        [ResponseType(typeof(JCMCommitmentBusEntity))]
        public IHttpActionResult GetCommitment(string commitmentId)
        {
            // Request-context validation runs before any server registration or connection setup,
            // so a rejected request never touches the container or the database.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            // The Pervasive connection and the commitment services are registered into the
            // container here; the Resolve below depends on that registration having run first.
            RegisterPervasiveConnectAndMainService(HttpRequestContext);

            var tmCommitmentService = _container.Resolve<IJCCommitmentService>();

            // Whatever the service returns for an unknown id is passed through Ok unchanged; this
            // method adds no not-found handling of its own.
            var commitment = tmCommitmentService.GetCommitment(commitmentId);

            return Ok(commitment);
        }

        /// <summary>
        /// Get Commitment Items from Id.
        /// Permission: "Job cost maintenance"
        /// </summary>
        /// <param name="commitmentId">Commitment Id if which the Items are sought.</param>
        /// <returns>Return the commitment if found. Otherwise, rerutns error.</returns>
        [HttpPost]
        [Route("items")]
        [APIGroup("JobCost - Commitment")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCMCommitmentItemForList>))]
        public IHttpActionResult GetCommitmentItems(string commitmentId)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            // Items come through the same Pervasive registration as the single commitment lookup,
            // so all three commitment services are registered even though only one is resolved.
            RegisterPervasiveConnectAndMainService(HttpRequestContext);           

            var tmCommitmentService = _container.Resolve<IJCCommitmentService>();

            var commitmentItems = tmCommitmentService.GetCommitmentItemList(commitmentId);

            return Ok(commitmentItems);
        }


        /// <summary>
        /// Gets the Commitment List.
        /// Permission: "Job cost maintenance"
        /// </summary>        
        /// <returns>The Commitment list.</returns>
        [HttpGet]
        [Route("")]
        [APIGroup("JobCost - Commitment")]
        [SagePermission]
        [ResponseType(typeof(IEnumerable<JCMCommitmentForList>))]
        public IHttpActionResult GetCommitments()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            RegisterPervasiveConnectAndMainService(HttpRequestContext);
            // The list is read through the Pervasive services, while the search endpoints below
            // read from the SQL list view instead.
            var grs = _container.Resolve<IJCCommitmentsListService>();
            var commitmentList = grs.GetList();
            return Ok(commitmentList);
        }
        /// <summary>
        /// Get job Commitment Settings.
        /// Permission: "Job cost maintenance"
        /// </summary>        
        /// <returns>The Commitment settings.</returns>
        [HttpGet]
        [Route("settings")]
        [APIGroup("JobCost - Commitment")]
        [SagePermission]
        [ResponseType(typeof(JCCommitmentSettings))]
        public IHttpActionResult GetCommitmentSettings()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            RegisterPervasiveConnectAndMainService(HttpRequestContext);
            var grs = _container.Resolve<IJCCommitmentSettingsService>();
            var commitmentList = grs.GetSettings();
            return Ok(commitmentList);
        }

        /// <summary>
        /// Get Application Settings.
        /// Permission: "Job cost maintenance"
        /// </summary>        
        /// <returns>The Application settings.</returns>
        [HttpGet]
        [Route("extendedsettings")]
        [APIGroup("JobCost - Commitment")]
        [SagePermission]
        [ResponseType(typeof(JCUsageSettings))]
        public IHttpActionResult GetExtendedSettings()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);

            // Unlike the other settings endpoint, extended settings come from the SQL connection,
            // so this uses the SQL registration rather than the Pervasive one.
            RegisterSQLConnectAndMainService(HttpRequestContext);
            var grs = _container.Resolve<IJCApplicationSettingsSQLService>();
            var extendedSettings = grs.GetExtendedSettings();
            return Ok(extendedSettings);
        }





        /// <summary>
        /// Gets the Commitment List. Based on advanced search options.
        /// Permission: "Job cost maintenance"
        /// </summary>
        /// <param name="job">Specific Job</param>
        /// <param name="commitmentType">C=Contract, L=Lump Sum</param>
        /// <param name="commited">True, to show only committed entries.</param>
        /// <param name="closed">True, to show only closed entries.</param>
        /// <param name="keyword">Search keyword.</param>
        /// <param name="searchColumns">Search Columns.</param>
        /// <param name="sortField">Sort field.</param>
        /// <param name="sortDirection">Sort direction.</param>
        /// <param name="skip">Page skip value.</param>
        /// <param name="take">Page take value.</param>
        /// <returns>Searched item</returns>
        /// <response code="200">Ok, the request is successfully processed.</response>        
        /// <response code="400">Bad Request, the request validation has failed.</response>
        /// <response code="500">Internal Server Error, the server encountered an unexpected condition which prevented it from fulfilling the request.</response>
        [HttpGet]
        [Route("search")]
        [APIGroup("JobCost - Commitment")]
        [SagePermission]
        [ResponseType(typeof(JCMCommitmentListReturnDTO))]
        public IHttpActionResult AdvancedSearch(string job = null, string commitmentType = null, bool? commited = null, bool? closed = null, string keyword = null,
            [FromUri]List<string> searchColumns = null, string sortField = null, SortDirection sortDirection = SortDirection.Ascending, int skip = 0, int take = 0)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            // The SQL connection is registered with the commitment list view service as its
            // delegate, which is what makes the Resolve below succeed.
            RegisterSQLConnectWithDelegates(HttpRequestContext, () => SQLServiceConfiguration.JCMCommitmentListViewSQLService(_container));

            var sqlService = _container.Resolve<IJCMCommitmentListViewSQLService>();

            // A null searchColumns from the query string is replaced with an empty list, so the
            // service never receives null; skip and take default to 0 and are passed unchanged.
            var jCMCommitmentAdvancedSearchDTO = new JCMCommitmentAdvancedSearchDTO
            {
                Job = job,
                CommitmentType = commitmentType,
                Committed = commited,
                Closed = closed,
                Keyword = keyword,
                SearchColumns = searchColumns ?? new List<string>(),
                SortField = sortField,
                SortDirection = sortDirection,
                Skip = skip,
                Take = take                
            };

            var jCMCommitmentListReturnDTO = sqlService.AdvancedSearch(jCMCommitmentAdvancedSearchDTO);

            return Ok(jCMCommitmentListReturnDTO);
        }

        /// <summary>
        /// Gets all combination of Job employees.
        /// Permission: "Job cost maintenance"
        /// </summary>
        /// <param name="jobIndex">Specific Job</param>
        /// <param name="vendor">Specific vendor</param>
        /// <returns>List of Job and employee combination.</returns>
        /// <response code="200">Ok, the request is successfully processed.</response>        
        /// <response code="400">Bad Request, the request validation has failed.</response>
        /// <response code="500">Internal Server Error, the server encountered an unexpected condition which prevented it from fulfilling the request.</response>
        [HttpGet]
        [Route("getbyjob")]
        [APIGroup("JobCost - Commitment")]
        [SagePermission]
        [ResponseType(typeof(List<KeyValuePairDTO>))]
        public IHttpActionResult GetByJob(double? jobIndex = null, string vendor = null)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            // Only the commitment list view service is registered in the delegate, yet
            // IPJMJobSQLService is resolved below, so that service must already be registered in
            // the container by other means.
            RegisterSQLConnectWithDelegates(HttpRequestContext, () => SQLServiceConfiguration.JCMCommitmentListViewSQLService(_container));

            var pjmJobSQLService = _container.Resolve<IPJMJobSQLService>();
            string job = null;
            // With no jobIndex the job stays null, and the lookup runs by vendor alone; with one,
            // the index is first turned into the job key through the job settings.
            if (jobIndex.HasValue)
            {
                var jobSetting = pjmJobSQLService.GetJobSettings(jobIndex.Value);
                job = jobSetting.Job;
            }

            var sqlService = _container.Resolve<IJCMCommitmentListViewSQLService>();
            var jobEmployees = sqlService.GetByJob(job, vendor);
            return Ok(jobEmployees);
        }

        /// <summary>
        /// Gets the CommitmentItem List. From search criterias.
        /// Permission: "Job cost maintenance"
        /// </summary>
        /// <param name="commitment">Specific Commitment</param>
        /// <param name="job">Specific Job</param>
        /// <param name="keyword">Search keyword.</param>
        /// <param name="searchColumns">Search Columns.</param>
        /// <param name="sortField">Sort field.</param>
        /// <param name="sortDirection">Sort direction.</param>
        /// <param name="skip">Page skip value.</param>
        /// <param name="take">Page take value.</param>
        /// <returns>Searched item</returns>
        /// <response code="200">Ok, the request is successfully processed.</response>        
        /// <response code="400">Bad Request, the request validation has failed.</response>
        /// <response code="500">Internal Server Error, the server encountered an unexpected condition which prevented it from fulfilling the request.</response>
        [HttpGet]
        [Route("itemsearch/v1")]
        [APIGroup("JobCost - Commitment")]
        [SagePermission]
        [ResponseType(typeof(ApiSingleResponse<JCMCommitmentItemListReturnDTO>))]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<JCMCommitmentItemListReturnDTO>))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", typeof(string))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", typeof(string))]        
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        public ApiSingleResponse<JCMCommitmentItemListReturnDTO> CommitmentItemListSearch(string commitment = "", string job = "", string keyword = "",
            [FromUri]List<string> searchColumns = null, string sortField = null, SortDirection sortDirection = SortDirection.Ascending, int skip = 0, int take = 0)
        {            
            // Validation failures thrown while searching come back inside the response body as
            // errors rather than as an HTTP error status.
            return CreateApiResponse(() => CommitmentItemListSearchV1(commitment, job, keyword, searchColumns, sortField, sortDirection, skip, take));
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Register container with main service delegates.
        /// </summary>
        /// <param name="request">Http request.</param>
        private void RegisterPervasiveConnectAndMainService(IRequestContext request)
        {
            // All three commitment services are registered on every call, whichever one the
            // calling endpoint resolves.
            RegisterPervasiveConnectWithDelegates(request, () =>
            {
                AccountingServiceConfiguration.ServiceConfiguration.JCCommitmentListService(_container);
                AccountingServiceConfiguration.ServiceConfiguration.JCCommitmentSettingsService(_container);
                AccountingServiceConfiguration.ServiceConfiguration.JCCommitmentService(_container);
            });
        }
        /// <summary>
        /// Register container with main service delegates.
        /// </summary>
        /// <param name="request">Http request.</param>
        private void RegisterSQLConnectAndMainService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request,
                () => SQLServiceConfiguration.JCApplicationSettingsSQLService(_container));
        }



        /// <summary>
        /// This holds the body of the itemsearch/v1 endpoint; it is kept separate so
        /// CreateApiResponse can wrap it and catch validation failures.
        /// </summary>
        private JCMCommitmentItemListReturnDTO CommitmentItemListSearchV1(string commitment = "", string job = "", string keyword = "",
            [FromUri]List<string> searchColumns = null, string sortField = null, SortDirection sortDirection = SortDirection.Ascending, int skip = 0, int take = 0)
        {
            ValidateContext(HttpRequestContext);

            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext, () => SQLServiceConfiguration.JCMCommitmentListViewSQLService(_container));

            var sqlService = _container.Resolve<IJCMCommitmentListViewSQLService>();

            var jCMCommitmentItemSearchDTO = new JCMCommitmentItemSearchDTO
            {
                Commitment = commitment,
                Job = job,                
                Keyword = keyword,
                SearchColumns = searchColumns ?? new List<string>(),
                SortField = sortField,
                SortDirection = sortDirection,
                Skip = skip,
                Take = take
            };

            var jCMCommitmentListReturnDTO = sqlService.CommitmentItemSearch(jCMCommitmentItemSearchDTO);

            return jCMCommitmentListReturnDTO;
        }

        /// <summary>
        /// Creates the API response.
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="requestHandler">Request handler.</param>
        /// <returns>API response</returns>
        private ApiSingleResponse<TResponse> CreateApiResponse<TResponse>(Func<TResponse> requestHandler)
        {
            // The error is recorded first and checked after the try, so a successful call returns
            // Data only and a failed one returns Errors only, never both.
            ApiError error = null;
            TResponse entity = default(TResponse);
            try
            {
                entity = requestHandler();
            }
            catch (ValidationException exception)
            {
                error = CreateError(exception.Message);
            }

            if (error != null)
            {
                return new ApiSingleResponse<TResponse>
                {
                    Errors = new[]
                    {
                        error
                    }
                };
            }

            return new ApiSingleResponse<TResponse>
            {
                Data = entity
            };
        }

        /// <summary>
        /// Each error gets a new Guid so that separate failures can be told apart; only Detail
        /// carries the message.
        /// </summary>
        private ApiError CreateError(string errorMessage)
        {
            return new ApiError()
            {
                Id = Guid.NewGuid(),
                Code = null,
                Title = null,
                Detail = errorMessage,
                Links = null,
                Meta = null
            };
        }

        #endregion

    }
}
