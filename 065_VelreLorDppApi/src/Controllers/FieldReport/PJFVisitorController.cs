/*
 * Serves visitor observations of field reports over HTTP: a GET by index, and POST routes to save
 * and delete. Every action first validates the request context. Save and delete also validate the
 * posted DTO and then call the lazily created visitor service inside
 * ExecuteInPervasiveTransaction. Save maps the request before the transaction starts, while delete
 * maps it inside the transaction lambda. GET throws ItemNotFoundException when no visitor is
 * found.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Company;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.DTO;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;
using VelreLor.DppApi.DTO.Mappers;
using VelreLor.DppApi.Resources;
using Sage.JsonApi;

using Swashbuckle.Swagger.Annotations;
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.DppApi.Controllers.FieldReport
{
    [RoutePrefix("api/fieldreports/visitor")]
    [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
    [ApplicationVersionHeader]
    public class PJFVisitorController : BaseApiController
    {
        /// <summary>
        /// Lazy wrapper around the visitor service; reading Value creates the instance the first
        /// time an action needs it.
        /// </summary>
        private readonly Lazy<IPJFRVisitorFullService> _visitorFullService;

        public PJFVisitorController(
            Lazy<IPJFRVisitorFullService> visitorFullService,
            ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
        {
            // Checks only that a Lazy wrapper was supplied; any failure building the service
            // appears at the first Value access.
            _visitorFullService = visitorFullService ?? throw new ArgumentNullException(nameof(visitorFullService));
        }

        /// <summary>
        /// This method retrieves PJFRVisitor with the visitorIndex passed in.
        /// </summary>
        [HttpGet]
        [Route(@"{visitorIndex}")]
        [ResponseType(typeof(ApiSingleResponse<PJFVisitorGetResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJFVisitorGetResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJFVisitorGetResponseDTO> Get(long visitorIndex)
        {
            ValidateContext();
            var vistor = _visitorFullService.Value.GetByVisitorIndex(visitorIndex);
            // The null-conditional skips mapping when the lookup returns null, so a missing
            // visitor gives a null response instead of an exception here.
            var response = vistor?.ToVisitorGet();

            if (response is null)
            {
                // Example: GET api/fieldreports/visitor/15 with no match throws "Visitor
                // Observation with index 15 not found."
                throw new ItemNotFoundException($"Visitor Observation with index {visitorIndex} not found.");
            }

            return ResponseHandler.CreateApiSingleResponse(null, response);
        }

        /// <summary>
        /// Save a visitor observation
        /// </summary>
        [HttpPost]
        [Route("save")]
        [ResponseType(typeof(ApiSingleResponse<PJSaveResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJSaveResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJSaveResponseDTO> Save(PJFVisitorSaveRequestDTO visitorSaveRequestDto)
        {
            ValidateAndRegisterServices(visitorSaveRequestDto);

            // The mapping runs before the transaction starts, so an exception thrown while mapping
            // ends the request before ExecuteInPervasiveTransaction is called.
            var visitorFull = visitorSaveRequestDto.ToVisitorFull();
            // The saved entity comes back through ExecuteInPervasiveTransaction; the request's
            // IsNewObservation flag goes to the service unchanged.
            var updateEntity = ExecuteInPervasiveTransaction( () =>
                    _visitorFullService.Value.Save(visitorFull, visitorSaveRequestDto.IsNewObservation)
                );

            // The timestamp is read from the saved entity's parent field report context;
            // Visitor_Index is cast to long here, where the other two controllers cast their index
            // to int.
            var saveResponse = new PJSaveResponseDTO
            {
                DateTimeStamp = updateEntity.FieldReportParentContext.DateTimeStamp,
                Index = (long)updateEntity.Visitor.Visitor_Index
            };

            // Built by hand with Success set to true instead of through ResponseHandler.
            return new ApiSingleResponse<PJSaveResponseDTO>
            {
                Success = true,
                Data = saveResponse
            };
        }

        /// <summary>
        /// Delete a visitor observation by index
        /// </summary>
        [HttpPost]
        [Route("delete")]
        [ResponseType(typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJDeleteResponseDTO> Delete(PJDeleteRequestDTO deleteRequestDto)
        {
            ValidateAndRegisterServices(deleteRequestDto);

            // Remove's result is discarded; the call only has to finish inside the transaction
            // without throwing.
            ExecuteInPervasiveTransaction(() =>
                    _visitorFullService.Value.Remove(deleteRequestDto.ToPJFObservationDeleteDTO()));

            // The index is echoed from the request, not read back after the delete.
            return ResponseHandler.CreateApiSingleResponse(null, new PJDeleteResponseDTO { Index = deleteRequestDto.Index });
        }

        /// <summary>
        /// Shared by Save and Delete; validates the request context, then the posted DTO.
        /// </summary>
        private void ValidateAndRegisterServices(object dto)
        {
            ValidateContext();
            ValidateDTO(dto);
        }
    }
}
