/*
 * Exposes HTTP endpoints under api/changerequest that list, count, read, save, number and delete
 * change requests, and that read and save their notes, document contacts and status values. Each
 * action runs the same preamble on the shared _container before resolving a service interface and
 * returning its result through Ok. The preamble is ValidateContext, then RegisterServer, then one
 * registration call that pairs a connection kind (SQL, Pervasive or hybrid) with a delegate naming
 * a service configuration. The v1 and v2 header endpoints share GetChangeRequestHeader. The v2
 * endpoint wraps it in CreateApiResponse, which turns validation and not-found exceptions into
 * ApiError entries built from the _errors table, logs them under each error's Guid, and rethrows
 * anything else as InternalServerException.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Services.PJ;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Helpers;
using VelreLor.Mobile.WebAPI.Services.Configuration;
using Sage.JsonApi;
using Sage.ALLAREL.dbo;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.Mobile.WebAPI.Controllers.PJ
{
    /// <summary>
    /// Every Route below is relative to this prefix, so "getheader/v2" is served at
    /// api/changerequest/getheader/v2.
    /// </summary>
    [RoutePrefix("api/changerequest")]
    public class PJChangeRequestController : BaseApiController
    {
        /// <summary>
        /// Used only by CreateApiResponse; the member name itself, through ToString, becomes
        /// ApiError.Code.
        /// </summary>
        private enum ErrorCode
        {
            InvalidChangeRequestIndex,
            ChangeRequestNotFound
        }

        /// <summary>
        /// CreateError indexes this table directly, so every ErrorCode member needs an entry here
        /// or a KeyNotFoundException is thrown. The declared type has unnamed tuple elements, which
        /// is why callers read Item1 as the title and Item2 as the details.
        /// </summary>
        private static readonly IDictionary<ErrorCode, (string, string)> _errors =
            new Dictionary<ErrorCode, (string title, string details)>()
            {
                {ErrorCode.InvalidChangeRequestIndex, ("Invalid index", "Change request index should be greater than 0.")},
                {ErrorCode.ChangeRequestNotFound, ("Item not found", "Change request with given index not found.")}
            };

        /// <summary>
        /// POST is used because the list filter arrives in the body; the DTO is handed to the SQL
        /// service unchanged.
        /// </summary>
        [HttpPost]
        [APIGroup("Project Management - Change Request")]
        [SagePermission("PJ > Change Requests")]
        [ResponseType(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.EnhancedList))]
        [Route("get")]
        public IHttpActionResult GetChangeRequests(PJChangeRequestListDTO request)
        {
            // The registration call after RegisterServer decides which connection and service
            // configuration the later Resolve works against, so these three steps stay ahead of
            // any Resolve.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndNumberService(HttpRequestContext);

            //load pjchangerequest service
            var service = _container.Resolve<IPJChangeRequestSQLService>();
            // Whatever the service returns, including null, is sent as a 200 response.
            return Ok(service.GetChangeRequests(request));
        }
        
        /// <summary>
        /// When the query omits job, it arrives as an empty string and is passed to the service
        /// as-is.
        /// </summary>
        [HttpGet]
        [APIGroup("Project Management - Change Request")]
        [ResponseType(typeof(long))]
        [Route("unapproved/count")]
        public IHttpActionResult GetUnapprovedCount(string job = "")
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndNumberService(HttpRequestContext);

            //load pjchangerequest service
            var service = _container.Resolve<IPJChangeRequestSQLService>();
            long unapprovedCount = service.GetUnapprovedCount(job);
            return Ok(unapprovedCount);
        }

        /// <summary>
        /// Version 1 returns the header DTO directly, so any exception from the helper propagates
        /// to the pipeline unchanged.
        /// </summary>
        [HttpGet]
        [APIGroup("Project Management - Change Request")]
        [SagePermission("PJ > Change Requests")]
        [ResponseType(typeof(PJDCRHeaderDTO))]
        [Route("getheader/v1")]
        public IHttpActionResult GetHeader(double index)
        {
            var header = GetChangeRequestHeader(index);

            return Ok(header);
        }

        /// <summary>
        /// Version 2 returns an envelope where either Data or Errors is filled, instead of
        /// surfacing validation and not-found failures as exceptions.
        /// </summary>
        [HttpGet]
        [APIGroup("Project Management - Change Request")]
        [SagePermission("PJ > Change Requests")]
        [ResponseType(typeof(ApiSingleResponse<PJDCRHeaderDTO>))]
        [Route("getheader/v2")]
        public ApiSingleResponse<PJDCRHeaderDTO> GetHeaderV2(double index)
        {
            // The lambda defers the call, so exceptions from the helper's own preamble are mapped
            // or wrapped by CreateApiResponse as well as those from the service.
            return CreateApiResponse(() => GetChangeRequestHeader(index));
        }

        [HttpGet]
        [APIGroup("Project Management - Change Request")]
        [SagePermission("PJ > Change Requests")]
        [ResponseType(typeof(PJDCRDetailTabDTO))]
        [Route("getdetailsection")]
        public IHttpActionResult GetDetailSection(double index)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // This inline registration is the same call the RegisterPervasiveConnectAndFullService
            // helper makes.
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJChangeRequestFullService(_container));
            var detailSection = ResolveFullService().GetCRDetailTab(index);

            return Ok(detailSection);
        }

        [HttpPost]
        [APIGroup("Project Management - Change Request")]
        [SagePermission("PJ > Change Requests")]
        [ResponseType(typeof(double))]
        [Route("savedetailsection")]
        public IHttpActionResult SaveDetailSection(PJDCRDetailTabDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJChangeRequestFullService(_container));
            // The save returns a double index, which is sent back as the response body.
            var detailSectionSaveIndex = ResolveFullService().SaveCRDetailTab(request);

            return Ok(detailSectionSaveIndex);
        }

        [HttpGet]
        [APIGroup("Project Management - Change Request")]
        [ResponseType(typeof(PJDCRChangeRequestTabDTO))]
        [Route("getchangerequestsection")]
        public IHttpActionResult GetChangeRequestSection(double index)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectAndFullService(HttpRequestContext);

            // This resolves the same interface that ResolveFullService returns, written out
            // inline.
            var changeRequestSection = _container.Resolve<IPJChangeRequestFullService>().GetCRChangeRequestTabData(index);
            return Ok(changeRequestSection);
        }

        [HttpPost]
        [APIGroup("Project Management - Change Request")]
        [SagePermission("PJ > Change Requests")]
        [ResponseType(typeof(double))]
        [Route("savechangerequestsection")]
        public IHttpActionResult SaveChangeRequestSection(PJDBaseChangeRequestDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // A dedicated save-tab configuration is registered here, so the interface resolved
            // below is not the full service.
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJDCRSaveChangeRequestTabService(_container));

            var detailSectionIndex = _container.Resolve<IPJDCRSaveChangeRequestTabService>().SaveChangeRequestTab(request);
            return Ok(detailSectionIndex);
        }

        [HttpPost]
        [APIGroup("Project Management - Change Request")]
        [SagePermission("PJ > Change Requests")]
        [ResponseType(typeof(double))]
        [Route("savebase")]
        public IHttpActionResult SaveBase(PJDBaseChangeRequestDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // This uses the same DTO type as SaveChangeRequestSection but registers and resolves
            // the base-save service instead.
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJDCRSaveBaseChangeRequestService(_container));

            var detailSectionIndex = _container.Resolve<IPJDCRSaveBaseChangeRequestService>().SaveBaseChangeRequest(request);
            return Ok(detailSectionIndex);
        }

        [HttpPost]
        [APIGroup("Project Management - Change Request")]
        [SagePermission("PJ > Change Requests")]
        [Route("delete")]
        public IHttpActionResult Delete(PJDChangeRequestDeleteDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJChangeRequestFullService(_container));

            // Nothing is returned from the delete; the action answers 200 with an empty body.
            _container.Resolve<IPJChangeRequestFullService>().DeleteChangeRequest(request);
            return Ok();
        }

        [HttpPost]
        [APIGroup("Project Management - Change Request")]
        [ResponseType(typeof(PJChangeRequestExistingNumberOutputDTO))]
        [Route("number/check")]
        public IHttpActionResult CheckExistingNumber(PJChangeRequestExistingNumberDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Uses the same SQL registration as the list and count endpoints, since the check goes
            // through IPJChangeRequestSQLService.
            RegisterSQLConnectAndNumberService(HttpRequestContext);

            //load pjchangerequest service
            var service = _container.Resolve<IPJChangeRequestSQLService>();
            PJChangeRequestExistingNumberOutputDTO pjChangeRequestResultDTO = service.CheckIfNumberExist(request);
            return Ok(pjChangeRequestResultDTO);
        }

        [HttpGet]
        [APIGroup("Project Management - Change Request")]
        [ResponseType(typeof(string))]
        [Route("number/next")]
        public IHttpActionResult GetNextChangeRequestNumber(double jobIndex)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // The next-number interface is resolved after the full-service Pervasive registration,
            // not after a registration of its own.
            RegisterPervasiveConnectAndFullService(HttpRequestContext);

            string nextFieldValue = _container.Resolve<IPJDChangeRequestNextNumberService>().GetNextNumber(jobIndex);
            return Ok(nextFieldValue);
        }

        [HttpGet]
        [APIGroup("Project Management - Change Request")]
        [ResponseType(typeof(Sage.Collections.Generic.List<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW>))]
        [Route("documentcontacts/getbyid")]
        [SagePermission("PJ > Change Requests")]
        public IHttpActionResult GetDocumentContactRecordsByID(double documentIndex)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectAndNumberService(HttpRequestContext);

            //load pjchangerequest service
            var service = _container.Resolve<IPJChangeRequestSQLService>();
            // The contact list is returned exactly as the SQL service produces it.
            var marshalledList = service.GetContactRecordsByID(documentIndex);
            return Ok(marshalledList);
        }

        [HttpPost]
        [APIGroup("Project Management - Change Request")]
        [SagePermission("PJ > Change Requests")]
        [ResponseType(typeof(PJDCRChangeRequestNotesSaveOutputDTO))]
        [Route("notes/save")]
        public IHttpActionResult SaveNotes(PJDCRChangeRequestNotesSaveDTO request)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // The notes service has its own configuration delegate, and the response is the notes
            // save output DTO from that service.
            RegisterPervasiveConnectWithDelegates(HttpRequestContext, () => ServiceConfiguration.PJCRChangeRequestNotesService(_container));

            var result = _container.Resolve<IPJChangeRequestNotesService>().SaveChangeRequestNotes(request);
            return Ok(result);
        }

        /// <summary>
        /// Get change request detail
        /// </summary>
        /// <param name="job">(optional) Job for which change request details are required</param>
        /// <param name="commitment">Commitment for which change request details are required</param>
        /// <param name="changeOrderIndex">(optional) Change order index</param>
        /// <param name="changeRequestIndex">(optional) Change request index</param>
        /// <param name="keyword">(optional) Search keyword</param>
        /// <param name="searchColumns">(optional) Columns to search</param>
        /// <param name="sortDirection">(optional) Sort direction</param>
        /// <param name="sortField">(optional) Sort field</param>
        /// <param name="skip">(optional) Number of records to skip in the result</param>
        /// <param name="take">(optional) Number of records required in the result set</param>
        /// <returns></returns>
        [HttpGet]
        [APIGroup("Project Management - Change Request")]
        [ResponseType(typeof(PJChangeRequestDetailReturnDTO))]
        [Route("details")]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(PJChangeRequestDetailReturnDTO))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "The user authentication failed", typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "The user is not licensed/permitted", typeof(string))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The request validation has failed", typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", typeof(string))]
        [SagePermission()]
        public IHttpActionResult GetChangeRequestDetailList(string job = "", string commitment = "", decimal? changeOrderIndex = null, decimal? changeRequestIndex = null, string keyword = "", [FromUri]List<string> searchColumns = null, SortDirection sortDirection = SortDirection.ASC, string sortField = null, int skip = 0, int take = 0)
        {
            ValidateContext(HttpRequestContext);
            // This action registers the detail SQL configuration directly, and RegisterServer is
            // not called before it.
            RegisterSQLConnectWithDelegates(HttpRequestContext, () => SQLServiceConfiguration.PJChangeRequestDetailSQLService(_container));

            //load pjchangerequestdetail service
            var service = _container.Resolve<IPJChangeRequestDetailSQLService>();
            // Query values are copied one to one into the search DTO; a missing searchColumns
            // becomes an empty list so the service never receives null. For example,
            // ?job=J1&skip=20&take=10 yields Job "J1", Commitment "", Skip 20, Take 10, ascending
            // sort and no search columns.
            var detailRequestDTO = new PJChangeRequestDetailSearchDTO()
            {
                Job = job,
                Commitment = commitment,
                ChangeOrderIndex = changeOrderIndex,
                ChangeRequestIndex = changeRequestIndex,
                Keyword = keyword,
                SearchColumns = searchColumns ?? new List<string>(),
                Skip = skip,
                SortDirection = sortDirection,
                SortField = sortField,
                Take = take
            };
            var serviceReturnDTO = service.GetChangeRequestDetailList(detailRequestDTO);
            return Ok(serviceReturnDTO);
        }

        [HttpGet]
        [APIGroup("Project Management - Change Request")]
        [ResponseType(typeof(PJChangeRequestStatusDTO[]))]
        [Route("statuses")]
        [SagePermission()]
        public IHttpActionResult GetChangeRequestStatusList()
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // Status values use a hybrid connection with the auxiliary-service configuration
            // rather than the SQL or Pervasive paths.
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJDCRChangeRequestAuxiliaryService(_container));

            var service = _container.Resolve<IPJDCRChangeRequestAuxiliaryService>();
            var result = service.GetStatusValues();

            return Ok(result);
        }

        #region Private methods

        /// <summary>
        /// Shared by GetChangeRequests, GetUnapprovedCount, CheckExistingNumber and
        /// GetDocumentContactRecordsByID, which all resolve IPJChangeRequestSQLService afterwards.
        /// </summary>
        private void RegisterSQLConnectAndNumberService(IRequestContext request)
        {
            RegisterSQLConnectWithDelegates(request, () => SQLServiceConfiguration.PJChangeRequestSQLService(_container));
        }

        /// <summary>
        /// Shared by GetChangeRequestSection and GetNextChangeRequestNumber; other actions repeat
        /// the same call inline.
        /// </summary>
        private void RegisterPervasiveConnectAndFullService(IRequestContext request)
        {
            RegisterPervasiveConnectWithDelegates(request, () => ServiceConfiguration.PJChangeRequestFullService(_container));
        }

        /// <summary>
        /// The resolve is only meaningful after a registration step in the same request has set up
        /// the full-service configuration.
        /// </summary>
        private IPJChangeRequestFullService ResolveFullService()
        {
            return _container.Resolve<IPJChangeRequestFullService>();
        }

        /// <summary>
        /// Exactly one of Data or Errors ends up set on the returned envelope. The class constraint
        /// lets data start as null. The catch order matters: the general Exception handler must
        /// stay last or the two specific mappings could never be reached.
        /// </summary>
        private ApiSingleResponse<TResponse> CreateApiResponse<TResponse>(Func<TResponse> requestHandler) where TResponse : class
        {
            ApiError error = null;
            TResponse data = null;

            try
            {
                data = requestHandler();
            }
            catch (ValidationException ex)
            {
                // A ValidationException is always reported as the invalid-index error, whatever
                // its own message says.
                error = CreateError(ErrorCode.InvalidChangeRequestIndex);
                LogError(ex, error);
            }
            catch (ItemNotFoundException ex)
            {
                // An ItemNotFoundException becomes the "Item not found" error, still inside a
                // normal response envelope rather than a failing status.
                error = CreateError(ErrorCode.ChangeRequestNotFound);
                LogError(ex, error);
            }
            catch (Exception ex)
            {
                // Any other failure is not logged here; it is wrapped with the original as inner
                // exception and leaves the method, so no envelope is returned.
                throw new InternalServerException("Failed to handle PJ Change Request", ex);
            }

            // If the handler returns null without throwing, the envelope has neither Data nor
            // Errors.
            return error != null
                ? new ApiSingleResponse<TResponse> { Errors = new[] { error } }
                : new ApiSingleResponse<TResponse> { Data = data };
        }

        /// <summary>
        /// Each call gets a fresh Guid. For ErrorCode.ChangeRequestNotFound this gives Code
        /// "ChangeRequestNotFound", Title "Item not found" and the matching detail text.
        /// </summary>
        private ApiError CreateError(ErrorCode errorCode)
        {
            return new ApiError
            {
                Id = Guid.NewGuid(),
                Code = errorCode.ToString(),
                Title = _errors[errorCode].Item1,
                Detail = _errors[errorCode].Item2,
                Links = null,
                Meta = null
            };
        }

        private void LogError(Exception ex, ApiError error)
        {
            // The error's Guid is passed as the log key, so a logged exception can be matched to
            // the Id the client receives in the response.
            new GlobalExceptionLogger().Log(ex, error.Id.ToString());
        }

        /// <summary>
        /// This uses a hybrid connection with the full-service configuration, where the detail and
        /// section actions use the Pervasive registration.
        /// </summary>
        private PJDCRHeaderDTO GetChangeRequestHeader(double index)
        {
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterHybridConnectAndDelegateService(HttpRequestContext, () => ServiceConfiguration.PJChangeRequestFullService(_container));

            return ResolveFullService().GetCRHeader(index);
        }

        #endregion
    }
}
