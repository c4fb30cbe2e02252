/*
 * Serves HTTP read, save and delete requests for weather and site-condition observations under
 * "api/fieldreports/weathersiteconditions". It uses the same authorization, permission and header
 * checks as the other field-report controllers. Each action first calls ValidateContext. Save and
 * delete then call ValidateDTO on the request body and run the service call inside
 * ExecuteInPervasiveTransaction. GET maps the stored observation to a response DTO and turns a
 * missing result into ItemNotFoundException. Save builds its success envelope directly instead of
 * going through ResponseHandler.
 */
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Company;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.DTO;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;
using VelreLor.DppApi.DTO.Mappers;
using Sage.JsonApi;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Web.Http;
using System.Net;
using System.Web.Http.Description;

namespace VelreLor.DppApi.Controllers.FieldReport
{
  [RoutePrefix("api/fieldreports/weathersiteconditions")]
  [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
  [ApplicationVersionHeader]
  public class PJFWeatherSiteConditionsController : BaseApiController
  {
    /// <summary>
    /// Held lazily, so the service instance is only created when an action first reads Value, after
    /// validation.
    /// </summary>
    private readonly Lazy<IPJFRWeatherSiteConditionsFullService> _pjfrWeatherSiteConditionsFullService;

    public PJFWeatherSiteConditionsController(
      Lazy<IPJFRWeatherSiteConditionsFullService> pjfrWeatherSiteConditionsFullService,
      ICompanyService companyService, IPervasiveTransactionFactory pervasiveTransactionFactory)
      : base(companyService, pervasiveTransactionFactory)
    {
      // A null Lazy wrapper fails here at construction rather than later inside an action.
      _pjfrWeatherSiteConditionsFullService = pjfrWeatherSiteConditionsFullService ?? throw new ArgumentNullException(nameof(pjfrWeatherSiteConditionsFullService));
    }

    [HttpGet]
    [Route("{weatherSiteConditionsIndex}")]
    [ResponseType(typeof(ApiSingleResponse<PJFWeatherSiteConditionsGetResponseDTO>))]
    [SagePermission("MP > Field Reports")]
    [APIGroup("Project Management - Field Report")]
    [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
    [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
    [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
    [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJFWeatherSiteConditionsGetResponseDTO>))]
    public ApiSingleResponse<PJFWeatherSiteConditionsGetResponseDTO> Get(long weatherSiteConditionsIndex)
    {
      // Context validation comes first, so an invalid request never reaches the lookup.
      ValidateContext();

      var weatherObservation = _pjfrWeatherSiteConditionsFullService.Value.GetByWeatherIndex(weatherSiteConditionsIndex);
      // If the lookup returns null, the ?. leaves the DTO null and the check below reports not
      // found.
      var weatherObservationgetDto = weatherObservation?.ToWeatherSiteConditionsGet();

      if (weatherObservationgetDto == null)
      {
        // The not-found message includes the requested index, for example "WeatherSiteConditions
        // Observation with index 7 not found."
        throw new ItemNotFoundException(string.Format("WeatherSiteConditions Observation with index {0} not found.", weatherSiteConditionsIndex));
      }

      return ResponseHandler.CreateApiSingleResponse(null, weatherObservationgetDto);
    }

    [HttpPost]
    [Route("save")]
    [ResponseType(typeof(ApiSingleResponse<PJSaveResponseDTO>))]
    [SagePermission("MP > Field Reports")]
    [APIGroup("Project Management - Field Report")]
    [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
    [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
    [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
    [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJSaveResponseDTO>))]
    public ApiSingleResponse<PJSaveResponseDTO> Save(PJFWeatherSiteConditionsSaveRequestDTO weatherSiteConditionsSave)
    {
      ValidateContext();
      // Validation runs outside and before the transaction, so invalid input never opens one.
      ValidateDTO(weatherSiteConditionsSave);

      var result = ExecuteInPervasiveTransaction(() =>
      {
        // The mapped model and the IsNewObservation flag are passed together, and the service
        // decides whether to insert or update.
        return _pjfrWeatherSiteConditionsFullService.Value.Save(weatherSiteConditionsSave.ToWeatherSiteConditionsSave(), weatherSiteConditionsSave.IsNewObservation);
      });

      // Success and Data are set directly here, while the sibling actions use
      // ResponseHandler.CreateApiSingleResponse.
      return new ApiSingleResponse<PJSaveResponseDTO>
      {
        Success = true,
        Data = new PJSaveResponseDTO
        {
          DateTimeStamp = result.FieldReportParentContext.DateTimeStamp,
          Index = (int)result.WeatherSiteConditions.FR_Weather_Index
        }
      };
    }

    [HttpPost]
    [Route("delete")]
    [ResponseType(typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
    [SagePermission("MP > Field Reports")]
    [APIGroup("Project Management - Field Report")]
    [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
    [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
    [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
    [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
    public ApiSingleResponse<PJDeleteResponseDTO> Delete(PJDeleteRequestDTO deleteRequestDto)
    {
      ValidateContext();
      ValidateDTO(deleteRequestDto);

      ExecuteInPervasiveTransaction(() =>
      {
        // Remove runs inside the transaction, so a failure there does not leave a partial delete
        // from this action.
        _pjfrWeatherSiteConditionsFullService.Value.Remove(deleteRequestDto?.ToPJFObservationDeleteDTO());
      });

      // The response echoes the index the client sent and does not confirm it from the service.
      return ResponseHandler.CreateApiSingleResponse(null, new PJDeleteResponseDTO { Index = deleteRequestDto.Index });
    }
  }
}
