/*
 * Serves HTTP endpoints under api/fieldreports/extra that read, save and delete a single extra
 * observation of a field report. Each action checks the request context before it touches the
 * lazily created IPJFRExtraFullService. Mapper extension methods convert request DTOs into service
 * models and convert service results back into response DTOs. Save and Delete pass their service
 * calls through the base class's ExecuteInPervasiveTransaction, while Get calls the service
 * directly. Save returns the stored index and the parent report's DateTimeStamp, and Delete echoes
 * the index it was sent.
 */
namespace VelreLor.DppApi.Controllers.FieldReport
{
    using AccountingCore.Entities;
    using AccountingCore.Models;
    using AccountingServices.Company;
    using AccountingServices.Interfaces.Service.PJ;
    using Attributes;
    using AcctgInfrastructure.Interfaces.Service_Interfaces;
    using DTO;
    using Sage.JsonApi;
    using DTO.FieldReports;
    using DTO.FieldReports.GetResponse;
    using DTO.Mappers;
    using Swashbuckle.Swagger.Annotations;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Web.Http;
    using System.Web.Http.Description;

    [RoutePrefix("api/fieldreports/extra")]
    [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
    [ApplicationVersionHeader]
    public class PJFExtraController : BaseApiController
    {
        /// <summary>
        /// The service is held as Lazy, so its instance is created only when an action first reads
        /// Value. Every action reads Value after its validation call, so a request that stops at
        /// validation never builds the service.
        /// </summary>
        private readonly Lazy<IPJFRExtraFullService> _extraFullService;

        /// <summary>
        /// Project Extra Controller.
        /// </summary>
        /// <param name="companyService">Company Service.</param>
        /// <param name="pervasiveTransactionFactory">Pervasive Transaction Factory.</param>
        /// <param name="extraFullService">Extra full service object.</param>
        public PJFExtraController(
        Lazy<IPJFRExtraFullService> extraFullService,
        ICompanyService companyService,
        IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
        {
           // A missing dependency fails here with ArgumentNullException, not later as a
           // NullReferenceException inside an action.
           _extraFullService = extraFullService ?? throw new ArgumentNullException(nameof(extraFullService));
        }

        /// <summary>
        /// Handles GET api/fieldreports/extra/{extraIndex}, and the route segment binds to the long
        /// parameter.
        /// </summary>
        [HttpGet]
        [Route("{extraIndex}")]
        [ResponseType(typeof(ApiSingleResponse<PJFExtraGetResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<PJFExtraGetResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJFExtraGetResponseDTO> Get(long extraIndex)
        {
            ValidateContext();
            // The null-conditional call skips ToExtraGet when the service returns null, so a
            // missing record leaves result null and the mapper never runs.
            var result = _extraFullService.Value.GetByExtraIndex(extraIndex)?.ToExtraGet();
            if (result == null)
            {
                // For example, Get(42) with no stored extra throws "Extra Observation with index
                // 42 not found.". How that exception becomes an HTTP response is handled outside
                // this class.
                throw new ItemNotFoundException($"Extra Observation with index {extraIndex} not found.");
            }

            return ResponseHandler.CreateApiSingleResponse(null, result);
        }

        [HttpPost]
        [Route("save")]
        [ResponseType(typeof(ApiSingleResponse<PJSaveResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<PJSaveResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJSaveResponseDTO> Save(PJFExtraSaveRequestDTO extraSaveRequestDto)
        {
            ValidateAndRegisterServices(extraSaveRequestDto);
            // The mapping runs before ExecuteInPervasiveTransaction is called, so a mapping
            // failure throws before that call is reached.
            var extraFull = extraSaveRequestDto.ToExtraFull();
            // IsNewObservation is passed as a separate argument next to the mapped entity, and the
            // returned value supplies both fields of the response.
            var result = ExecuteInPervasiveTransaction(() => _extraFullService.Value.Save(extraFull, extraSaveRequestDto.IsNewObservation));

            // The timestamp comes from the parent field report context rather than from the extra,
            // and the index is read from the saved result rather than from the request.
            var extraDto = new PJSaveResponseDTO
            {
                DateTimeStamp = result.FieldReportParentContext.DateTimeStamp,
                Index = (long)result.Extra.Extra_Index
            };

            // This response is built directly with Success = true, where Get and Delete go through
            // ResponseHandler.
            var apiResponse = new ApiSingleResponse<PJSaveResponseDTO>()
            {
                Success = true,
                Data = extraDto
            };

            return apiResponse;
        }

        [HttpPost]
        [Route("delete")]
        [ResponseType(typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJDeleteResponseDTO> Delete(PJDeleteRequestDTO deleteRequestDto)
        {
            ValidateAndRegisterServices(deleteRequestDto);
            // The request becomes the observation delete DTO inside the delegate given to
            // ExecuteInPervasiveTransaction, and nothing returned from Remove is read.
            ExecuteInPervasiveTransaction(() => _extraFullService.Value.Remove(deleteRequestDto.ToPJFObservationDeleteDTO()));
            // The index is echoed from the request, so deleting index 17 answers with Index = 17.
            return ResponseHandler.CreateApiSingleResponse(null, new PJDeleteResponseDTO {Index = deleteRequestDto.Index});
        }

        /// <summary>
        /// Save and Delete both use this helper. It runs the context check before ValidateDTO,
        /// which receives the request body typed as object.
        /// </summary>
        private void ValidateAndRegisterServices(object dto)
        {
            ValidateContext();

            //Validate DTO
            ValidateDTO(dto);
        }
    }
}
