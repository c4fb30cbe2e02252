/*
 * Serves field report event observations over HTTP at api/fieldreports/event, with a GET by index,
 * a save and a delete. Each action first runs the base controller's context check. Save and delete
 * also run its DTO check. Only after those checks does an action read the event service through
 * its Lazy wrapper. Request DTOs are turned into service models by mapper extensions. Save and
 * delete make their service call inside ExecuteInPervasiveTransaction.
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
  #region PJFEventController
  [RoutePrefix("api/fieldreports/event")]
  [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
  [ApplicationVersionHeader]
  public class PJFEventController : BaseApiController
  {
    #region Private Members
    /// <summary>
    /// The service is held as Lazy, so it is created on the first .Value read inside an action, not
    /// when the controller is constructed.
    /// </summary>
    private readonly Lazy<IPJFREventFullService> _eventFullService;
    #endregion

    #region Constructors
    /// <summary>
    /// Field Report Event Controller
    /// </summary>
    /// <param name="eventFullService"></param>
    /// <param name="companyService"></param>
    /// <param name="pervasiveTransactionFactory"></param>
    public PJFEventController(Lazy<IPJFREventFullService> eventFullService, ICompanyService companyService,
      IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
    {
      // Only the Lazy wrapper is null-checked here. A wrapper that yields null would instead fail
      // at the first .Value call in an action.
      _eventFullService = eventFullService ?? throw new ArgumentNullException(nameof(eventFullService));
    }
    #endregion

    #region Actions
    [HttpGet]
    [Route("{eventIndex}")]
    [ResponseType(typeof(ApiSingleResponse<PJFEventGetResponseDTO>))]
    [SagePermission(new[] { "MP > Field Reports" })]
    [APIGroup("Project Management - Field Report")]
    [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<PJFEventGetResponseDTO>))]
    [SwaggerElement("X-DatabaseName", true, "header", "string",
      "The name of the company data folder.")]
    [SwaggerElement("X-Credentials", true, "header", "string",
      "The user credentials token.")]
    [SwaggerElement("X-DPPKey", true, "header", "string",
      "The license key provided for access to this API.")]
    public ApiSingleResponse<PJFEventGetResponseDTO> Get(long eventIndex)
    {
      // Get takes only a route value, so it runs the context check without the DTO validation that
      // save and delete use.
      ValidateContext();

      // When the service finds nothing, the null-conditional operator skips the ToEventGet mapping
      // and leaves dto null for the check below.
      var dto = _eventFullService.Value.GetByEventIndex(eventIndex)?.ToEventGet();
      if (dto == null)
      {
        // For example, GET api/fieldreports/event/42 with no matching record throws with the
        // message "Event Observation with index 42 not found."
        throw new ItemNotFoundException($"Event Observation with index {eventIndex} not found.");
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
    public ApiSingleResponse<PJSaveResponseDTO> Save(PJFEventSaveRequestDTO eventSaveRequest)
    {
      ValidateAndRegisterServices(eventSaveRequest);

      // IsNewObservation goes to Save as its own argument, beside the mapped model. The value
      // returned here is read for the parent context and the saved event.
      var transactionResult = ExecuteInPervasiveTransaction(() =>
        _eventFullService.Value.Save(eventSaveRequest.ToEventSave(), eventSaveRequest.IsNewObservation));

      var dto = new ApiSingleResponse<PJSaveResponseDTO> { Success = true };
      // The response pairs the parent field report's DateTimeStamp with the saved event's index,
      // the same index that Get accepts as its route value.
      dto.Data = new PJSaveResponseDTO
      {
        DateTimeStamp = transactionResult.FieldReportParentContext.DateTimeStamp,
        Index = (long)transactionResult.Event.Event_Index
      };

      return dto;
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

      // The result of Remove is not read. The action goes on only if the helper completes without
      // throwing.
      ExecuteInPervasiveTransaction(() =>
        _eventFullService.Value.Remove(deleteRequestDto.ToPJFObservationDeleteDTO()));

      // The returned Index is copied from the request's Index, not taken from anything the service
      // returns.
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
