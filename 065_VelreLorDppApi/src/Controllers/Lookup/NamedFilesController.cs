/*
 * Lists named files for a given file code and extension at GET api/common/files. The query values,
 * including the FileCode enum converted to its integer value, are copied into a
 * TimeEntryNamedFileDTO. That DTO is passed to the injected named files lookup service, whose
 * result is returned directly with Ok. Unlike the lookup controllers around it, no license or
 * permission attribute is applied, and the service call is not wrapped in LookupExceptionHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingServices.Company;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.Common;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;

namespace VelreLor.DppApi.Controllers.Lookup
{
    /// <summary>
    /// Routes sit under api/common. The authorization attribute is applied without an ApiId, and no
    /// license or permission attribute appears on the class or action.
    /// </summary>
    [RoutePrefix("api/common")]
    [ApplicationVersionHeader]
    [DPPAuthorization]
    public class NamedFilesController : BaseApiController
    {
        private readonly INamedFilesLookupService _service;

        /// <summary>
        /// Takes only the lookup service and calls no base constructor arguments, unlike the other
        /// lookup controllers, which also pass a company service to the base.
        /// </summary>
        public NamedFilesController(INamedFilesLookupService service)
        {
            // Throws ArgumentNullException for a null service so GetList never runs with a null
            // dependency.
            _service = service ?? throw new ArgumentNullException(nameof(service));
        }

        /// <summary>   
        /// This Api takes file code and file extension as parameters and returns the list of Named files which match these parameters as an output
        /// </summary>
        [HttpGet]
        [Route("files")]
        [APIGroup("Common")]
        [ResponseType(typeof(List<TimeEntryNamedFileReturnDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.OK, Description = "", Type = typeof(System.Collections.Generic.IEnumerable<TimeEntryNamedFileReturnDTO>))]
        [SwaggerResponse(System.Net.HttpStatusCode.Unauthorized, "The user authentication failed", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.Forbidden, "The user is not licensed/permitted", null, Type = typeof(string))]
        [SwaggerResponse(System.Net.HttpStatusCode.InternalServerError, "The server encountered an unexpected condition which prevented it from fulfilling the request.", null, Type = typeof(string))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public IHttpActionResult GetList(string FileExtension, FileCode FileCode = FileCode.Default,
                                                SortDirection SortDirection = SortDirection.Ascending, string SortField = "",
                                                  int Skip = 0, int Take = 0)
        {
            // Called before the DTO is built, so the service is reached only after the context
            // check.
            ValidateContext();

            // FileCode is sent as its integer value; it defaults to Default when the caller omits it.
            var timeEntryNamedFileDTO = new TimeEntryNamedFileDTO
            {
                FileCode = (int)FileCode,
                FileExtension = FileExtension,
                SortDirection = SortDirection,
                SortField = SortField,
                Skip = Skip,
                Take = Take
            };

            // The service is called directly, not through LookupExceptionHandler.ProcessAction, so
            // any exception it throws leaves this action without being converted here.
            var result = _service.GetList(timeEntryNamedFileDTO);

            // Sends the service result as the 200 body, without the OkResult check the other
            // lookup actions use.
            return Ok(result);
        }

    }
}
