/*
 * Serves subcontractor observations of field reports over HTTP: a GET by index, and POST routes to
 * save and delete. Each action validates the request context. Save and delete also validate the
 * posted DTO before mapping it and calling the lazily created service inside
 * ExecuteInPervasiveTransaction. The save response also carries the hours worked rows that the
 * service returns with the saved subcontractor, so a client can pick up their stored values. A GET
 * that finds nothing throws ItemNotFoundException.
 */
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.DTO;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;
using VelreLor.DppApi.Resources;
using VelreLor.DppApi.DTO.Mappers;
using Sage.JsonApi;

using Swashbuckle.Swagger.Annotations;
using System;
using System.Linq;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Company;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.DppApi.Controllers.FieldReport
{
    [RoutePrefix("api/fieldreports/subcontractor")]
    [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
    [ApplicationVersionHeader]
    public class PJFSubcontractorController : BaseApiController
    {
        /// <summary>
        /// Lazy wrapper around the subcontractor service; the instance is created only when an
        /// action first reads Value.
        /// </summary>
        private readonly Lazy<IPJFRSubcontractorFullService> _subcontractorFullService;

        public PJFSubcontractorController(
            Lazy<IPJFRSubcontractorFullService> subcontractorFullService,
            ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
        {
            // The null check covers the Lazy wrapper, not the service it will create.
            _subcontractorFullService = subcontractorFullService ?? throw new ArgumentNullException(nameof(subcontractorFullService));
        }

        /// <summary>
        /// This method retrieves the PJFRSubcontractor with the subcontractorIndex passed in.
        /// </summary>
        [HttpGet]
        [Route(@"{subcontractorIndex}")]
        [ResponseType(typeof(ApiSingleResponse<PJFSubcontractorGetResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJFSubcontractorGetResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJFSubcontractorGetResponseDTO> Get(long subcontractorIndex)
        {
            // Runs before the service is touched, so the lazy service is not created for a request
            // that fails this check.
            ValidateContext();
            var subcontractor = _subcontractorFullService.Value.GetBySubcontractorIndex(subcontractorIndex);
            // A null lookup result skips the mapper through the null-conditional and leaves
            // response null, which the check below turns into a not-found error.
            var response = subcontractor?.ToSubcontractorGet();

            if (response is null)
            {
                // Example: GET api/fieldreports/subcontractor/7 with no match throws
                // "Subcontractor Observation with index 7 not found."
                throw new ItemNotFoundException($"Subcontractor Observation with index {subcontractorIndex} not found.");
            }

            return ResponseHandler.CreateApiSingleResponse(null, response);
        }

        /// <summary>
        /// Save a subcontractor observation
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
        public ApiSingleResponse<PJSaveResponseDTO> Save(PJFSubcontractorSaveRequestDTO subcontractorSave)
        {
            ValidateAndRegisterServices(subcontractorSave);

            // The request is mapped to the save model inside the transaction lambda, and the
            // service receives the request's IsNewObservation flag; the saved entity returned
            // through the transaction feeds the response.
            var updateEntity = ExecuteInPervasiveTransaction(() =>
                _subcontractorFullService.Value.Save(subcontractorSave.ToSubcontractorSave(), subcontractorSave.IsNewObservation));
                
            // Goes through ResponseHandler, unlike the journal entry and visitor controllers,
            // which build ApiSingleResponse by hand; Subcontractor_Index is cast to int for the
            // response.
            return ResponseHandler.CreateApiSingleResponse(null, new PJSaveResponseDTO
            {
                DateTimeStamp = updateEntity.FieldReportParentContext.DateTimeStamp,
                Index = (int)updateEntity.Subcontractor.Subcontractor_Index,
                Relationships = new PJFSubcontractorSaveResponseRelationshipDTO
                {
                    SubcontractorHoursWorked = updateEntity.HoursWorked.Select(h => h.ToSubcontractorHoursWorkedResponseDto())
                }
            });
        }

        /// <summary>
        /// Delete a subcontractor observation by index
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

            // The value from Remove is not used; the call only has to finish within the
            // transaction.
            ExecuteInPervasiveTransaction( () =>
                    _subcontractorFullService.Value.Remove(deleteRequestDto.ToPJFObservationDeleteDTO())
                );

            // The response index is copied from the request, not taken from the removed record.
            return ResponseHandler.CreateApiSingleResponse(null, new PJDeleteResponseDTO {Index = deleteRequestDto.Index});
        }

        /// <summary>
        /// Used by Save and Delete to check the request context and then the posted DTO, in that
        /// order.
        /// </summary>
        private void ValidateAndRegisterServices(object dto)
        {
            ValidateContext();
            ValidateDTO(dto);
        }
    }
}
