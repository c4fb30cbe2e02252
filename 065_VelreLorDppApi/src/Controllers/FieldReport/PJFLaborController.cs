/*
 * Serves HTTP endpoints under api/fieldreports/labor that fetch, save and delete one labor
 * observation of a field report. Each action validates the request context before reading the
 * lazily resolved IPJFRLaborFullService. DTO mapper extensions sit on both sides of every service
 * call. Save and Delete run the service call inside a delegate handed to the base class's
 * ExecuteInPervasiveTransaction, while Get queries directly. A save answers with the labor index
 * and the parent report's DateTimeStamp, and a delete answers with the index taken from the
 * request.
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
    using DTO.FieldReports;
    using DTO.FieldReports.GetResponse;
    using DTO.Mappers;
    using Sage.JsonApi;
    using Swashbuckle.Swagger.Annotations;
    using System;
    using System.Net;
    using System.Web.Http;
    using System.Web.Http.Description;

    [RoutePrefix("api/fieldreports/labor")]
    [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
    [ApplicationVersionHeader]
    public class PJFLaborController : BaseApiController
    {
        /// <summary>
        /// The service is wrapped in Lazy, so it is constructed on the first read of Value. Every
        /// action reads Value only after its validation call has returned.
        /// </summary>
        private readonly Lazy<IPJFRLaborFullService> _laborFullService;

        /// <summary>
        /// Project Labor Controller.
        /// </summary>
        /// <param name="companyService">Company Service.</param>
        /// <param name="pervasiveTransactionFactory">Pervasive Transaction Factory.</param>
        /// <param name="laborFullService">Labor service object.</param>
        public PJFLaborController(
            Lazy<IPJFRLaborFullService> laborFullService,
            ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
        {
            // A null argument throws ArgumentNullException when the controller is constructed.
            _laborFullService = laborFullService ?? throw new ArgumentNullException(nameof(laborFullService));
        }

        /// <summary>
        /// Maps GET api/fieldreports/labor/{laborIndex}, and the route segment binds to the long
        /// parameter.
        /// </summary>
        [HttpGet]
        [Route("{laborIndex}")]
        [ResponseType(typeof(ApiSingleResponse<PJFLaborGetResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<PJFLaborGetResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJFLaborGetResponseDTO> Get(long laborIndex)
        {
            ValidateContext();
            // When the service returns null, the null-conditional operator skips ToLaborGet and
            // leaves result null.
            var result = _laborFullService.Value.GetByLaborIndex(laborIndex)?.ToLaborGet();
            if (result == null)
            {
                // A lookup of index 9 with no match throws "Labor Observation with index 9 not
                // found.".
                throw new ItemNotFoundException($"Labor Observation with index {laborIndex} not found.");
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
        public ApiSingleResponse<PJSaveResponseDTO> Save(PJFLaborSaveRequestDTO laborSaveRequest)
        {
            // The context and the request body are validated before the service is resolved or any
            // mapping happens.
            ValidateAndRegisterServices(laborSaveRequest);
            // ToLaborSave converts the request inside the delegate, so it runs whenever
            // ExecuteInPervasiveTransaction invokes it. IsNewObservation is passed to Save as its
            // second argument.
            var result = ExecuteInPervasiveTransaction(() => _laborFullService.Value.Save(laborSaveRequest.ToLaborSave(), laborSaveRequest.IsNewObservation));
            // DateTimeStamp comes from the parent field report context of the result, and Index is
            // read back from the saved labor entity and converted explicitly to long.
            var apiResponse = new ApiSingleResponse<PJSaveResponseDTO>
            {
                Success = true,
                Data = new PJSaveResponseDTO
                {
                    DateTimeStamp = result.FieldReportParentContext.DateTimeStamp,
                    Index = (long)result.Labor.Labor_Index
                }
            };

            // Unlike Get and Delete, this response is assembled by hand with Success = true
            // instead of through ResponseHandler.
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
            // Whatever Remove produces is ignored, because the delete DTO is built from the
            // request inside the delegate.
            ExecuteInPervasiveTransaction(() => _laborFullService.Value.Remove(deleteRequestDto.ToPJFObservationDeleteDTO()));
            // The returned index is the one the caller sent, so a delete of index 5 reports Index
            // = 5.
            return ResponseHandler.CreateApiSingleResponse(null, new PJDeleteResponseDTO { Index = deleteRequestDto.Index });
        }

        /// <summary>
        /// Save and Delete both call this helper. It checks the context first and then passes the
        /// request body, typed as object, to ValidateDTO.
        /// </summary>
        private void ValidateAndRegisterServices(object dto)
        {
            ValidateContext();

            //Validate DTO
            ValidateDTO(dto);
        }
    }
}
