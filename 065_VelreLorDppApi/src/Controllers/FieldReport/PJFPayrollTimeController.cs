/*
 * Serves field report payroll time observations at api/fieldreports/payrolltime, with a GET by
 * index, a save, a delete and a send-to-payroll action. Get, save and delete share one path:
 * validate, map the request with extension methods, then call the payroll time service, with save
 * and delete wrapped in ExecuteInPervasiveTransaction. The send action uses a separate
 * send-to-payroll service. It also checks named-file headers, which relies on the named-file
 * processor this controller passes to the base class. Both services are Lazy, so a request
 * constructs only the service its action reads.
 */
using System;
using System.Globalization;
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
using VelreLor.DppApi.NamedFiles;
using Sage.JsonApi;
using Swashbuckle.Swagger.Annotations;

namespace VelreLor.DppApi.Controllers.FieldReport
{
  #region PJFPayrollTimeController
  [RoutePrefix("api/fieldreports/payrolltime")]
  [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
  [ApplicationVersionHeader]
  public class PJFPayrollTimeController : BaseApiController
  {
    #region Private Members
    /// <summary>
    /// Only SendToPayroll reads this service. Because it is Lazy, requests to the other actions
    /// never construct it.
    /// </summary>
    private readonly Lazy<IPJFRSendToPayrollService> _sendToPayrollService;
    /// <summary>
    /// This service backs Get, Save and Delete.
    /// </summary>
    private readonly Lazy<IPJFRPayrollTimeFullService> _payrollTimeFullService;
    #endregion

    #region Constructors
    /// <summary>
    /// Field Report Payroll Time Controller
    /// </summary>
    /// <param name="sendToPayrollService"></param>
    /// <param name="payrollTimeFullService"></param>
    /// <param name="companyService"></param>
    /// <param name="pervasiveTransactionFactory"></param>
    /// <param name="namedFileRequestProcessor">named file validator and configurator</param>
    public PJFPayrollTimeController(Lazy<IPJFRSendToPayrollService> sendToPayrollService,
      Lazy<IPJFRPayrollTimeFullService> payrollTimeFullService, ICompanyService companyService,
      IPervasiveTransactionFactory pervasiveTransactionFactory, INamedFileRequestProcessor namedFileRequestProcessor)
      : base(companyService, pervasiveTransactionFactory, namedFileRequestProcessor)
    {
      // Each Lazy wrapper is checked on its own, so the exception names whichever argument was
      // null.
      _sendToPayrollService = sendToPayrollService ?? throw new ArgumentNullException(nameof(sendToPayrollService));
      _payrollTimeFullService = payrollTimeFullService ?? throw new ArgumentNullException(nameof(payrollTimeFullService));
    }
    #endregion

    #region Actions
    [HttpGet]
    [Route("{payrollTimeIndex}")]
    [ResponseType(typeof(ApiSingleResponse<PJFPayrollTimeGetResponseDTO>))]
    [SagePermission(new[] { "MP > Field Reports" })]
    [APIGroup("Project Management - Field Report")]
    [SwaggerResponse(HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<PJFPayrollTimeGetResponseDTO>))]
    [SwaggerElement("X-DatabaseName", true, "header", "string",
      "The name of the company data folder.")]
    [SwaggerElement("X-Credentials", true, "header", "string",
      "The user credentials token.")]
    [SwaggerElement("X-DPPKey", true, "header", "string",
      "The license key provided for access to this API.")]
    public ApiSingleResponse<PJFPayrollTimeGetResponseDTO> Get(long payrollTimeIndex)
    {
      // Get has no request body, so only the context check runs here.
      ValidateContext();

      // If the lookup returns null, ToPayrollTimeGet is skipped and dto stays null, which leads to
      // the not-found exception below.
      var dto = _payrollTimeFullService.Value.GetByPayrollTimeIndex(payrollTimeIndex)?.ToPayrollTimeGet();
      if (dto == null)
      {
        // For example, an index of 7 with no stored record produces "Payroll Time Observation with
        // index 7 not found."
        throw new ItemNotFoundException($"Payroll Time Observation with index {payrollTimeIndex} not found.");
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
    public ApiSingleResponse<PJSaveResponseDTO> Save(PJFPayrollTimeSaveRequestDTO payrollTimeSave)
    {
      ValidateAndRegisterServices(payrollTimeSave);

      // Save gets the mapped full model and IsNewObservation as separate arguments. Its returned
      // value supplies the parent context and the saved payroll time record.
      var transactionResult = ExecuteInPervasiveTransaction(() =>
        _payrollTimeFullService.Value.Save(payrollTimeSave.ToPayrollTimeFull(), payrollTimeSave.IsNewObservation));

      var dto = new ApiSingleResponse<PJSaveResponseDTO> { Success = true };
      // DateTimeStamp comes from the parent field report context, and Index comes from the saved
      // record's Payroll_Index.
      dto.Data = new PJSaveResponseDTO
      {
        DateTimeStamp = transactionResult.FieldReportParentContext.DateTimeStamp,
        Index = (int)transactionResult.PayrollTime.Payroll_Index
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

      // Whatever Remove returns is ignored. Reaching the return line depends only on the helper
      // not throwing.
      ExecuteInPervasiveTransaction(() =>
        _payrollTimeFullService.Value.Remove(deleteRequestDto.ToPJFObservationDeleteDTO()));

      // The response echoes the Index sent in the request.
      return ResponseHandler.CreateApiSingleResponse<PJDeleteResponseDTO>(null,
        new PJDeleteResponseDTO { Index = deleteRequestDto.Index });
    }

    [HttpPost]
    [Route("sendtopayroll")]
    [ResponseType(typeof(ApiSingleResponse<string>))]
    [SagePermission(new[] { "MP > Field Reports" })]
    [SagePermission(new[] { "MP > Send Time to Payroll" })]
    [APIGroup("Project Management - Field Report")]
    [SwaggerResponse(System.Net.HttpStatusCode.OK, Description = "", Type = typeof(ApiSingleResponse<string>))]
    [SwaggerElement("X-DatabaseName", true, "header", "string",
      "The name of the company data folder.")]
    [SwaggerElement("X-Credentials", true, "header", "string",
      "The user credentials token.")]
    [SwaggerElement("X-DPPKey", true, "header", "string",
      "The license key provided for access to this API.")]
    [SwaggerElement("X-PRMFileName", false, "header", "string",
      "The name of the PRM file. Must be entered if named files are on for PRM.")]
    [SwaggerElement("X-PRSFileName", false, "header", "string",
      "The name of the PRS file. Must be entered if named files are on for PRS.")]
    [SwaggerElement("X-PRTNewFileName", false, "header", "string",
      "The name of the New PRT file. Must be entered if named files are on for PRT.")]
    public ApiSingleResponse<string> SendToPayroll(PJFSendToPayrollRequestDTO sendRequestDto)
    {
      // The context and DTO checks run before the named-file check, and all three run before
      // either call on the send service.
      ValidateAndRegisterServices(sendRequestDto);
      // These three file names go with the optional X-PRMFileName, X-PRSFileName and
      // X-PRTNewFileName headers. The Swagger text says each header must be sent when named files
      // are on for that file type.
      ValidateNamedFileHeaderAndConfigureNamedFiles(new[] { "MASTER.PRM", "SYSTEM.PRS", "NEW.PRT" });

      // PreTransaction is called before ExecuteInPervasiveTransaction and outside it, so its work
      // is not inside the wrapped call.
      _sendToPayrollService.Value.PreTransaction();
      // The field report index and both period dates go straight from the request to the service,
      // without a mapper step.
      ExecuteInPervasiveTransaction(() =>
        _sendToPayrollService.Value.SendToPayroll(sendRequestDto.FieldReportIndex, sendRequestDto.PeriodBeginDate, sendRequestDto.PeriodEndDate));

      // The confirmation text uses only PeriodEndDate. ToShortDateString formats it with the
      // current culture's short date pattern, so the text depends on the server's culture
      // settings.
      return ResponseHandler.CreateApiSingleResponse(null, string.Format(CultureInfo.CurrentCulture, "Payroll time observations through {0} sent to payroll.", sendRequestDto.PeriodEndDate.ToShortDateString()));
    }
    #endregion

    /// <summary>
    /// This helper serves Save, Delete and SendToPayroll, running the context check first and then
    /// validating the given DTO.
    /// </summary>
    private void ValidateAndRegisterServices(object dto)
    {
      ValidateContext();
      ValidateDTO(dto);
    }
  }
  #endregion
}
