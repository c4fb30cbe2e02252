/*
 * Serves HTTP read, save and delete requests for equipment observations on field reports, each
 * under the "api/fieldreports/equipment" prefix with the same authorization, permission and header
 * requirements. Every action calls ValidateContext before touching the service. Save and delete
 * also run ValidateDTO on the body and then do their work inside ExecuteInPervasiveTransaction.
 * Request DTOs are turned into service models by mapper extension methods, and service results are
 * wrapped in ApiSingleResponse envelopes.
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
  [RoutePrefix("api/fieldreports/equipment")]
  [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
  [ApplicationVersionHeader]
  public class PJFEquipmentController : BaseApiController
  {
    /// <summary>
    /// Wrapped in Lazy, so the service is only built on the first access to Value, which happens
    /// after ValidateContext succeeds in each action.
    /// </summary>
    private readonly Lazy<IPJFREquipmentFullService> _pjFREquipmentFullService;

    public PJFEquipmentController(
      Lazy<IPJFREquipmentFullService> pjFREquipmentFullService,
      ICompanyService companyService, IPervasiveTransactionFactory pervasiveTransactionFactory)
      : base(companyService, pervasiveTransactionFactory)
    {
      // Rejects a missing service at construction, so the actions can use Value without a null
      // check.
      _pjFREquipmentFullService = pjFREquipmentFullService ?? throw new ArgumentNullException(nameof(pjFREquipmentFullService));
    }

    [HttpGet]
    [Route("{equipmentIndex}")]
    [ResponseType(typeof(ApiSingleResponse<PJFEquipmentGetResponseDTO>))]
    [SagePermission("MP > Field Reports")]
    [APIGroup("Project Management - Field Report")]
    [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
    [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
    [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
    [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJFEquipmentGetResponseDTO>))]
    public ApiSingleResponse<PJFEquipmentGetResponseDTO> Get(long equipmentIndex)
    {
      // Runs before the lookup, so an invalid context fails the request without building or
      // calling the service.
      ValidateContext();
      
      var equipmentObservation = _pjFREquipmentFullService.Value.GetByEquipmentIndex(equipmentIndex);
      // The null-conditional skips mapping when the service returns null, so both a missing record
      // and a null mapping end up in the not-found branch below.
      var equipmentObservationgetDto = equipmentObservation?.ToEquipmentGet();

      if (equipmentObservationgetDto == null)
      {
        // Thrown instead of returning an empty envelope. The message echoes the requested index,
        // for example "Equipment Observation with index 42 not found."
        throw new ItemNotFoundException(string.Format("Equipment Observation with index {0} not found.", equipmentIndex));
      }

      return ResponseHandler.CreateApiSingleResponse(null, equipmentObservationgetDto);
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
    public ApiSingleResponse<PJSaveResponseDTO> Save(PJFEquipmentSaveRequestDTO equipmentObservation)
    {
      ValidateContext();
      // Validates the body before any transaction opens, so a bad request leaves stored data
      // unchanged.
      ValidateDTO(equipmentObservation);

      var result = ExecuteInPervasiveTransaction(() =>
      {
        // IsNewObservation is passed next to the mapped model and selects insert or update
        // behaviour inside the service.
        return _pjFREquipmentFullService.Value.Save(equipmentObservation.ToEquipmentSave(), equipmentObservation.IsNewObservation);
      });

      // The response carries the parent field report's timestamp and the saved equipment index,
      // which is cast to int.
      return ResponseHandler.CreateApiSingleResponse(null, new PJSaveResponseDTO
      {
        DateTimeStamp = result.FieldReportParentContext.DateTimeStamp,
        Index = (int)result.Equipment.Equipment_Index
      });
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
        // The service call is the only work inside the transaction, so a failure in Remove leaves
        // nothing half-applied by this action.
        _pjFREquipmentFullService.Value.Remove(deleteRequestDto.ToPJFObservationDeleteDTO());
      });

      // The returned index is echoed from the request, not read back from the service.
      return ResponseHandler.CreateApiSingleResponse(null, new PJDeleteResponseDTO { Index = deleteRequestDto.Index });
    }
  }
}
