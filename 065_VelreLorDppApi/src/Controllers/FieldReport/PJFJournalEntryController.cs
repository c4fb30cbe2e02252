/*
 * Serves journal entry observations of field reports over HTTP: a GET by index, and POST routes to
 * save and delete. Every action validates the request context through the base controller. Save
 * and delete also validate the posted DTO, then run the service call inside
 * ExecuteInPervasiveTransaction. The service sits behind a Lazy wrapper, so it is only built when
 * an action reads its Value. A missing record on GET becomes an ItemNotFoundException.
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
    [RoutePrefix("api/fieldreports/journalentry")]
    [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
    [ApplicationVersionHeader]
    public class PJFJournalEntryController : BaseApiController
    {
        /// <summary>
        /// Lazy wrapper around the journal entry service; reading Value creates the instance on
        /// first use, so building the controller does not build the service.
        /// </summary>
        private readonly Lazy<IPJFRJournalEntryFullService> _journalEntryFullService;

        public PJFJournalEntryController(
            Lazy<IPJFRJournalEntryFullService> journalEntryFullService,
            ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
        {
            // Only the Lazy wrapper is null-checked here; an error while creating the service
            // itself would appear later, at the first Value access inside an action.
            _journalEntryFullService = journalEntryFullService ?? throw new ArgumentNullException(nameof(journalEntryFullService));
        }

        /// <summary>
        /// This method retrieves the PJFRJournalEntry with the journalEntryIndex passed in.
        /// </summary>
        [HttpGet]
        [Route(@"{journalEntryIndex}")]
        [ResponseType(typeof(ApiSingleResponse<PJFJournalEntryGetResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJFJournalEntryGetResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJFJournalEntryGetResponseDTO> Get(long journalEntryIndex)
        {
            ValidateContext();
            var journalEntry = _journalEntryFullService.Value.GetByJournalEntryIndex(journalEntryIndex);
            // The null-conditional turns a missing entry into a null response instead of a
            // NullReferenceException, so a null lookup and a null mapping both reach the not-found
            // check below.
            var response = journalEntry?.ToJournalEntryGet();

            if (response is null)
            {
                // Example: GET api/fieldreports/journalentry/42 with no such entry throws with the
                // message "Journal Entry Observation with index 42 not found."
                throw new ItemNotFoundException($"Journal Entry Observation with index {journalEntryIndex} not found.");
            }

            return ResponseHandler.CreateApiSingleResponse(null, response);
        }

        /// <summary>
        /// Save a journal entry observation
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
        public ApiSingleResponse<PJSaveResponseDTO> Save(PJFJournalEntrySaveRequestDTO journalEntrySave)
        {
            ValidateAndRegisterServices(journalEntrySave);

            // Mapping and saving both run inside the lambda, and ExecuteInPervasiveTransaction
            // hands back the service's result as the saved entity used below; IsNewObservation is
            // passed to the service unchanged.
            var updateEntity = ExecuteInPervasiveTransaction( () =>
                _journalEntryFullService.Value.Save(journalEntrySave?.ToJournalEntryFull(), journalEntrySave.IsNewObservation)
            );

            // Built directly with Success set instead of through ResponseHandler; the timestamp
            // comes from the saved entity's parent field report context, and Journal_Entry_Index
            // is cast to int.
            return new ApiSingleResponse<PJSaveResponseDTO>
            {
                Success = true,
                Data = new PJSaveResponseDTO
                {
                    DateTimeStamp = updateEntity.FieldReportParentContext.DateTimeStamp,
                    Index = (int)updateEntity.JournalEntry.Journal_Entry_Index
                }
            };
        }

        /// <summary>
        /// Delete an journal entry observation by index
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

            // The result of Remove is discarded; the delete only has to finish inside the
            // transaction without throwing.
            ExecuteInPervasiveTransaction(() =>
                _journalEntryFullService.Value.Remove(deleteRequestDto?.ToPJFObservationDeleteDTO()));

            // The index in the response is echoed from the request, not read back after the
            // delete.
            return ResponseHandler.CreateApiSingleResponse(null, new PJDeleteResponseDTO { Index = deleteRequestDto.Index });
        }

        /// <summary>
        /// Shared by Save and Delete; checks the request context first, then the posted DTO.
        /// </summary>
        private void ValidateAndRegisterServices(object dto)
        {
            ValidateContext();
            ValidateDTO(dto);
        }
    }
}
