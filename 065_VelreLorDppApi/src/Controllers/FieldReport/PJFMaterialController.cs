/*
 * Serves HTTP endpoints under api/fieldreports/material that read, save and remove a single
 * material observation of a field report. Each action first validates the request context and only
 * then reads the lazily created IPJFRMaterialFullService. Extension mappers convert request DTOs
 * to service models and service results back to response DTOs. Save and Delete route their service
 * calls through the base class's ExecuteInPervasiveTransaction, while Get calls the service
 * directly. Save reports the material index and the parent report's DateTimeStamp, and Delete
 * reports the requested index back.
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
    using System.Net;
    using System.Web.Http;
    using System.Web.Http.Description;

    [RoutePrefix("api/fieldreports/material")]
    [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
    [ApplicationVersionHeader]
    public class PJFMaterialController : BaseApiController
    {
        /// <summary>
        /// Because the service is Lazy, it is only built when an action reads Value, and each
        /// action does so after validation has returned.
        /// </summary>
        private readonly Lazy<IPJFRMaterialFullService> _materialFullService;

        /// <summary>
        /// Project Material Controller.
        /// </summary>
        /// <param name="companyService">Company Service.</param>
        /// <param name="pervasiveTransactionFactory">Pervasive Transaction Factory.</param>
        /// <param name="materialFullService">Material service object.</param>
        public PJFMaterialController(
            Lazy<IPJFRMaterialFullService> materialFullService,
            ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
        {
           // Constructing the controller without the material service throws ArgumentNullException
           // right away.
           _materialFullService = materialFullService ?? throw new ArgumentNullException(nameof(materialFullService));
        }

        /// <summary>
        /// Handles GET api/fieldreports/material/{materialIndex}, and the route segment binds to
        /// the long parameter.
        /// </summary>
        [HttpGet]
        [Route("{materialIndex}")]
        [ResponseType(typeof(ApiSingleResponse<PJFMaterialGetResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<PJFMaterialGetResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJFMaterialGetResponseDTO> Get(long materialIndex)
        {
            ValidateContext();
            // The null-conditional call skips ToMaterialGet when nothing is found, so result stays
            // null and the not-found branch below runs.
            var result = _materialFullService.Value.GetByMaterialIndex(materialIndex)?.ToMaterialGet();
            if (result == null)
            {
                // For example, Get(3) with no matching material throws "Material Observation with
                // index 3 not found.".
                throw new ItemNotFoundException($"Material Observation with index {materialIndex} not found.");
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
        public ApiSingleResponse<PJSaveResponseDTO> Save(PJFMaterialSaveRequestDTO saveRequestDto)
        {
            // Validation of both the context and the request body happens before the service is
            // resolved.
            ValidateAndRegisterServices(saveRequestDto);
            // ToMaterialFull runs inside the delegate given to ExecuteInPervasiveTransaction, and
            // IsNewObservation is passed to Save next to the mapped model.
            var result = ExecuteInPervasiveTransaction(() => _materialFullService.Value.Save(saveRequestDto.ToMaterialFull(), saveRequestDto.IsNewObservation));
            // The timestamp comes from the parent field report context of the saved result, and
            // the index is read from the saved material entity.
            var apiResponse = new ApiSingleResponse<PJSaveResponseDTO>
            {
                Success = true,
                Data = new PJSaveResponseDTO
                {
                    DateTimeStamp = result.FieldReportParentContext.DateTimeStamp,
                    Index = (int)result.Material.Material_Index
                }
            };

            // The envelope is built directly with Success = true rather than through
            // ResponseHandler.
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
            // Conversion to the observation delete DTO happens inside the delegate, and any value
            // Remove returns is not used.
            ExecuteInPervasiveTransaction(() => _materialFullService.Value.Remove(deleteRequestDto.ToPJFObservationDeleteDTO()));
            // The reply echoes the caller's index, so deleting index 12 answers with Index = 12.
            return ResponseHandler.CreateApiSingleResponse(null, new PJDeleteResponseDTO {Index = deleteRequestDto.Index});
        }
        /// <summary>
        /// Save and Delete both call this helper. It runs ValidateContext and then ValidateDTO on
        /// the request body, in that order.
        /// </summary>
        private void ValidateAndRegisterServices(object dto)
        {
            ValidateContext();

            //Validate DTO
            ValidateDTO(dto);
        }
    }
}
