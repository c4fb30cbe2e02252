/*
 * Serves field report work activity observations at api/fieldreports/workactivities, with a GET by
 * index, a save and a delete. Every action starts with the base controller's context check. Save
 * and delete add a DTO check and then run their service call inside ExecuteInPervasiveTransaction.
 * The work activities service sits behind a Lazy wrapper and is only read after those checks.
 * Mapper extensions convert the request DTOs into service models and the service's record into the
 * GET response.
 */
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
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

namespace VelreLor.DppApi.Controllers.FieldReport
{
  #region PJFWorkActivitiesController
  [RoutePrefix("api/fieldreports/workactivities")]
  [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
  [ApplicationVersionHeader]
  public class PJFWorkActivitiesController : BaseApiController
  {
    #region Private Members
    /// <summary>
    /// The service is held as Lazy, so it is built on the first .Value read in an action rather
    /// than at controller construction.
    /// </summary>
    private readonly Lazy<IPJFRWorkActivitiesFullService> _workActivitiesFullService;
    #endregion

    #region Constructors
    /// <summary>
    /// Field Report Work Activities Controller
    /// </summary>
    /// <param name="workActivitiesFullService"></param>
    /// <param name="companyService"></param>
    /// <param name="pervasiveTransactionFactory"></param>
    public PJFWorkActivitiesController(Lazy<IPJFRWorkActivitiesFullService> workActivitiesFullService, ICompanyService companyService, 
      IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
    {
      // The Lazy argument is null-checked here, so a missing registration fails when the
      // controller is constructed, not inside an action.
      _workActivitiesFullService = workActivitiesFullService ?? throw new ArgumentNullException(nameof(workActivitiesFullService));
    }
    #endregion

    #region Actions
    [HttpGet]
    [Route("{workActivitiesIndex}")]
    [ResponseType(typeof(ApiSingleResponse<PJFWorkActivitiesGetResponseDTO>))]
    [SagePermission(new[] { "MP > Field Reports" })]
    [APIGroup("Project Management - Field Report")]
    [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<PJFWorkActivitiesGetResponseDTO>))]
    [SwaggerElement("X-DatabaseName", true, "header", "string",
      "The name of the company data folder.")]
    [SwaggerElement("X-Credentials", true, "header", "string",
      "The user credentials token.")]
    [SwaggerElement("X-DPPKey", true, "header", "string",
      "The license key provided for access to this API.")]
    public ApiSingleResponse<PJFWorkActivitiesGetResponseDTO> Get(long workActivitiesIndex)
    {
      // Only the context check applies, because the index comes from the route, not from a DTO.
      ValidateContext();

      // The null-conditional operator keeps ToWorkActivitiesGet from running on a missing record,
      // so dto is null exactly when the lookup returned null.
      var dto = _workActivitiesFullService.Value.GetByWorkActivitiesIndex(workActivitiesIndex)?.ToWorkActivitiesGet();
      if (dto == null)
      {
        // For example, requesting index 15 with nothing stored throws "WorkActivities Observation
        // with index 15 not found."
        throw new ItemNotFoundException($"WorkActivities Observation with index {workActivitiesIndex} not found.");
      }

      return ResponseHandler.CreateApiSingleResponse(null, dto);
    }

    [HttpPost]
    [Route("save")]
    [ResponseType(typeof(ApiSingleResponse<PJSaveResponseDTO>))]
    [SagePermission(new[] { "MP > Field Reports" })]
    [APIGroup("Project Management - Field Report")]
    [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<PJSaveResponseDTO>))]
    [SwaggerElement("X-DatabaseName", true, "header", "string",
      "The name of the company data folder.")]
    [SwaggerElement("X-Credentials", true, "header", "string",
      "The user credentials token.")]
    [SwaggerElement("X-DPPKey", true, "header", "string",
      "The license key provided for access to this API.")]
    public ApiSingleResponse<PJSaveResponseDTO> Save(PJFWorkActivitiesSaveRequestDTO workActivitiesSaveRequestDto)
    {
      ValidateAndRegisterServices(workActivitiesSaveRequestDto);
      // IsNewObservation is passed alongside the mapped save model. The helper's return value
      // gives access to the parent context and the saved work activities record.
      var transactionResult = ExecuteInPervasiveTransaction(() =>
        _workActivitiesFullService.Value.Save(workActivitiesSaveRequestDto.ToWorkActivitiesSave(), workActivitiesSaveRequestDto.IsNewObservation));
      
      // The saved record's Wrk_Activity_Index is cast to long for Index, and DateTimeStamp comes
      // from the parent field report context.
      var saveResponseDto = new PJSaveResponseDTO
      {
        DateTimeStamp = transactionResult.FieldReportParentContext.DateTimeStamp,
        Index = (long)transactionResult.WorkActivities.Wrk_Activity_Index
      };

      // Success is set explicitly here, because this action builds the response itself instead of
      // calling ResponseHandler as Get and Delete do.
      var apiResponseDto = new ApiSingleResponse<PJSaveResponseDTO> { Success = true };
      apiResponseDto.Data = saveResponseDto;
      return apiResponseDto;
    }

    [HttpPost]
    [Route("delete")]
    [ResponseType(typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
    [SagePermission(new[] { "MP > Field Reports" })]
    [APIGroup("Project Management - Field Report")]
    [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
    [SwaggerElement("X-DatabaseName", true, "header", "string",
      "The name of the company data folder.")]
    [SwaggerElement("X-Credentials", true, "header", "string",
      "The user credentials token.")]
    [SwaggerElement("X-DPPKey", true, "header", "string",
      "The license key provided for access to this API.")]
    public ApiSingleResponse<PJDeleteResponseDTO> Delete(PJDeleteRequestDTO deleteRequestDto)
    {
      ValidateAndRegisterServices(deleteRequestDto);

      // Remove's result is discarded, so reaching the response depends only on the helper not
      // throwing.
      ExecuteInPervasiveTransaction(() =>
        _workActivitiesFullService.Value.Remove(deleteRequestDto.ToPJFObservationDeleteDTO()));

      // Index is echoed from the request; the service gives back no value for it.
      return ResponseHandler.CreateApiSingleResponse<PJDeleteResponseDTO>(null,
        new PJDeleteResponseDTO { Index = deleteRequestDto.Index});
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Save and Delete share this helper, which runs the context check before the DTO check.
    /// </summary>
    private void ValidateAndRegisterServices(object dto)
    {
      ValidateContext();
      ValidateDTO(dto);
    }
    #endregion
  }
  #endregion
}
