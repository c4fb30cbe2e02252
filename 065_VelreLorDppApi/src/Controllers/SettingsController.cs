/*
 * Exposes internal endpoints, hidden from API docs, that read and change the named-file setting
 * kept per file extension. POST copies the DTO's extension, ask-name flag and file code into a
 * CtlFileLocations record for the settings service's Modify. GET looks up one extension and maps
 * the record back into the same DTO shape.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.DTO.Internal;
using Sage.JsonApi;
using System;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.DppApi.Controllers
{
    [RoutePrefix("api/settings")]
    [ApplicationVersionHeader]
    [DPPAuthorization(ApiId = "SageInternal")]
    public class SettingsController : BaseApiController
    {
        /// <summary>
        /// Wrapped in Lazy, so the service is created only when an action first reads Value.
        /// </summary>
        private readonly Lazy<ICtlSettingsService> _ctlSettingsService;
        public SettingsController(Lazy<ICtlSettingsService> ctlSettingsService)
        {
            _ctlSettingsService = ctlSettingsService ?? throw new ArgumentNullException(nameof(ctlSettingsService));
        }

        [HttpPost]
        [SagePermission]
        [Route("namedfiles")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ApiSingleResponse<ModifyAskNameDTO> ModifyAskName(ModifyAskNameDTO modifyAskName)
        {
            _ctlSettingsService.Value.Modify(new CtlFileLocations()
            {
                file_abbreviation = modifyAskName.FileExtension,
                ask_name = modifyAskName.AskName,
                file_code = (ushort)modifyAskName.FileCode
            });

            // The response echoes the posted DTO rather than a record read back from the service.
            return ResponseHandler.CreateApiSingleResponse(null, modifyAskName);
        }

        [HttpGet]
        [SagePermission]
        [Route("namedfiles")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ApiSingleResponse<ModifyAskNameDTO> GetAskName([FromUri] string fileExtension)
        {
            CtlFileLocations file = _ctlSettingsService.Value.Get(fileExtension);

            // A null lookup still yields a response, with FileCode 0 and AskName false as
            // defaults.
            ModifyAskNameDTO response = new ModifyAskNameDTO() { FileExtension = fileExtension, FileCode = file?.file_code ?? 0, AskName = file?.ask_name ?? false };

            return ResponseHandler.CreateApiSingleResponse(null, response);
        }
    }
}
