/*
 * Takes a payroll time sheet and submits it through the time sheet service. The class requires the
 * PRT license and the Payroll Time Entry authorization id, and the action adds the AI > Enter Time
 * permission. The action first validates the request context, then validates the named-file header
 * and configures the three named files SYSTEM.PRS, MASTER.PRM and NEW.PRT through the base
 * controller. Only after both steps does it call the service. The Swagger metadata documents
 * matching X-PRSFileName, X-PRMFileName and X-PRTNewFileName headers for those files. The service
 * result is returned unchanged.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Company;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.Authentication;
using VelreLor.DppApi.Resources;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Net;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.DppApi.NamedFiles;
using VelreLor.TimeEntryServices.Interfaces.Services;

namespace VelreLor.DppApi.Controllers.TimeSheet
{
    /// <summary>
    /// Controller for create time in Sage PR
    /// </summary>
    [RoutePrefix("api/payroll/time")]
    [SageLicense("PRT")]
    [DPPAuthorization(ApiId = "Payroll Time Entry")]
    [ApplicationVersionHeader]
    public class PRSTimeSheetController : BaseApiController
    {
        /// <summary>
        /// The only service this controller calls directly. The company service and the named-file
        /// processor are handed to the base class instead.
        /// </summary>
        private readonly IPRTimeSheetService _prTimeSheetService;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="prTimeSheetService"> Time Entry Service.</param>
        /// <param name="companyService"> Company specific services</param>
        /// <param name="namedFileRequestProcessor">Named file request processor</param>
        public PRSTimeSheetController(IPRTimeSheetService prTimeSheetService, ICompanyService companyService,
            INamedFileRequestProcessor namedFileRequestProcessor) : 
            base(companyService, namedFileRequestProcessor)
        {
            // A null service fails at construction with ArgumentNullException, not at the first
            // request.
            _prTimeSheetService = prTimeSheetService ?? throw new ArgumentNullException(nameof(prTimeSheetService));
        }

        /// <summary>
        /// Sumbit a time sheet
        /// </summary>
        /// <param name="timeSheet"> The DTO for time record</param>
        /// <returns>Sumbitted time Sheet</returns>
        [HttpPost]
        [ResponseType(typeof(PRSTimeSheetDTO))]
        [Route("submit")]
        [APIGroup("Payroll")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(PRSTimeSheetDTO))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, DppApiResources.DppApiAuthenticationFailed, typeof(string))]
        [SwaggerResponse(HttpStatusCode.Forbidden, DppApiResources.DppApiLicenseNotValid, typeof(string))]
        [SwaggerResponse(HttpStatusCode.BadRequest, DppApiResources.DppApiResourceValidationFailed, typeof(string))]
        [SwaggerResponse(HttpStatusCode.InternalServerError, DppApiResources.DppApiResourceUnhandledException, typeof(string))]
        [SagePermission("AI > Enter Time")]
        [SwaggerElement("X-DatabaseName", false, "header", "string", DppApiResources.DppApiDocumentationCompanyDataFolder)]
        [SwaggerElement("X-PRSFileName", false, "header", "string", DppApiResources.DppApiDocumentationPRSFileName)]
        [SwaggerElement("X-PRMFileName", false, "header", "string", DppApiResources.DppApiDocumentationPRMFileName)]
        [SwaggerElement("X-PRTNewFileName", false, "header", "string", DppApiResources.DppApiDocumentationPRTNewFileName)]
        [SwaggerElement("X-Credentials", false, "header", "string", DppApiResources.DppApiDocumentationCredentials)]
        [SwaggerElement("X-DPPKey", false, "header", "string", DppApiResources.DppApiDocumentationLicense)]
        public IHttpActionResult SubmitTimesheet(PRSTimeSheetDTO timeSheet)
        {
            // Called first, ahead of the named-file setup and the submit.
            ValidateContext();

            // The three default file names are set up before the service runs, so the submit
            // happens after the named files are configured for this request.
            ValidateNamedFileHeaderAndConfigureNamedFiles(new []{ "SYSTEM.PRS", "MASTER.PRM", "NEW.PRT"});

            var result = _prTimeSheetService.SubmitTimeSheet(timeSheet);

            // Returns 200 with whatever the service produced for the submitted sheet.
            return Ok(result);
        }
    }
}
