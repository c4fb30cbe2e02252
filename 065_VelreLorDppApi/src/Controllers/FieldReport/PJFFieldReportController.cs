/*
 * Serves the api/fieldreports endpoints that read, list, save, delete and finalize field reports.
 * Reads go straight to the services. Save, delete and finalize run their service call through the
 * base class's ExecuteInPervasiveTransaction. A single-report read first loads the report, then
 * fills each observation collection with its own master-service query. Finalize gets the batch
 * from the field-report service inside a transaction, then posts it through the batch service
 * after that call returns. That posting uses the named JCT files configured for the request.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Company;
using VelreLor.AccountingServices.Interfaces.Service.JC;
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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.DppApi.Controllers.FieldReport
{
    [DPPAuthorization(ApiId = "DPPProjectManagementFieldReportsEntry")]
    [RoutePrefix("api/fieldreports")]
    [ApplicationVersionHeader]
    public class PJFFieldReportController : BaseApiController
    {
        /// <summary>
        /// Lazy wrappers build a service only on the first .Value, so an action that never touches
        /// a service never creates it; the list endpoint, for example, only resolves the full
        /// service.
        /// </summary>
        private readonly Lazy<IPJFRFieldReportFullService> _fieldReportFullService;
        private readonly Lazy<IPJFRFieldReportMasterService> _fieldReportMasterService;
        private readonly Lazy<IJCTBatchService> _batchService;
        /// <summary>
        /// Finalize reads this keyed by a (file name, number) tuple, after
        /// ValidateNamedFileHeaderAndConfigureNamedFiles has run for the request.
        /// </summary>
        private readonly INamedFileDictionary _namedFileDictionary;
        /// <summary>
        /// The factory is itself passed to PostJCBatch as the posting service, after SetFileNames
        /// has been called on it.
        /// </summary>
        private readonly IJCPostingServiceFactory _postingFactory;

        public PJFFieldReportController(Lazy<IPJFRFieldReportFullService> fieldReportFullService, Lazy<IPJFRFieldReportMasterService> fieldReportMasterService, Lazy<IJCTBatchService> batchService,
            ICompanyService companyService, IPervasiveTransactionFactory pervasiveTransactionFactory, INamedFileRequestProcessor namedFileRequestProcessor, INamedFileDictionary namedFileDictionary,
            IJCPostingServiceFactory postingFactory)
            : base(companyService, pervasiveTransactionFactory, namedFileRequestProcessor)
        {
            // Each injected dependency is null-checked here so a wiring problem fails at
            // construction rather than inside an action; the three arguments handed to the base
            // constructor are not checked in this class.
            _fieldReportFullService = fieldReportFullService ?? throw new ArgumentNullException(nameof(fieldReportFullService));
            _fieldReportMasterService = fieldReportMasterService ?? throw new ArgumentNullException(nameof(fieldReportMasterService));
            _batchService = batchService ?? throw new ArgumentNullException(nameof(batchService));
            _namedFileDictionary = namedFileDictionary ?? throw new ArgumentNullException(nameof(namedFileDictionary));
            _postingFactory = postingFactory ?? throw new ArgumentNullException(nameof(postingFactory));
        }

        /// <summary>
        /// Pull a field report individually by index.
        /// </summary>
        /// <returns>The requested PJFRFieldReport Full.</returns>
        [HttpGet]
        [Route("{fieldReportIndex}")]
        [ResponseType(typeof(ApiSingleResponse<PJFFieldReportGetResponseFullDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJFFieldReportGetResponseFullDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJFFieldReportGetResponseFullDTO> GetByIndex(long fieldReportIndex)
        {
            // Context is validated before any lazy service is resolved, so an invalid request
            // never reaches the data layer.
            ValidateContext();

            PJFFieldReportGetResponseFullDTO fieldReport = null;

            // Indexes of zero or below skip the lookup entirely and fall through to the not-found
            // branch; a request for index 0 ends with "Field Report with index 0 not found."
            if (fieldReportIndex > 0)
            {
                var fieldReportEntity = _fieldReportFullService.Value.Get(fieldReportIndex);

                // The null-conditional leaves fieldReport null when the service returns no entity,
                // so both a missing record and a non-positive index end in the same exception.
                fieldReport = fieldReportEntity?.ToFieldReportGetFull();
            }

            if (fieldReport == null)
            {
                throw new ItemNotFoundException(string.Format("Field Report with index {0} not found.", fieldReportIndex));
            }

            // Eleven separate master-service calls fill the observation arrays, one per category.
            // Each uses FieldReportIndex from the mapped DTO rather than the route value, and each
            // overwrites whatever the mapper put in that property.
            fieldReport.Equipment = _fieldReportMasterService.Value.GetEquipmentObservations(fieldReport.FieldReportIndex).List.Select(o => o.ToEquipmentGet()).ToArray();
            fieldReport.Event = _fieldReportMasterService.Value.GetEventObservations(fieldReport.FieldReportIndex).List.Select(o => o.ToEventGet()).ToArray();
            fieldReport.Extra = _fieldReportMasterService.Value.GetExtraObservations(fieldReport.FieldReportIndex).List.Select(o => o.ToExtraGet()).ToArray();
            fieldReport.JournalEntry = _fieldReportMasterService.Value.GetJournalEntryObservations(fieldReport.FieldReportIndex).List.Select(o => o.ToJournalEntryGet()).ToArray();
            fieldReport.Labor = _fieldReportMasterService.Value.GetLaborObservations(fieldReport.FieldReportIndex).List.Select(o => o.ToLaborGet()).ToArray();
            fieldReport.Material = _fieldReportMasterService.Value.GetMaterialObservations(fieldReport.FieldReportIndex).List.Select(o => o.ToMaterialGet()).ToArray();
            fieldReport.PayrollTime = _fieldReportMasterService.Value.GetPayrollTimeObservations(fieldReport.FieldReportIndex).List.Select(o => o.ToPayrollTimeGet()).ToArray();
            fieldReport.Subcontractor = _fieldReportMasterService.Value.GetSubcontractorObservations(fieldReport.FieldReportIndex).List.Select(o => o.ToSubcontractorGet()).ToArray();
            fieldReport.Visitor = _fieldReportMasterService.Value.GetVisitorObservations(fieldReport.FieldReportIndex).List.Select(o => o.ToVisitorGet()).ToArray();
            fieldReport.WeatherSiteConditions = _fieldReportMasterService.Value.GetWeatherSiteConditionsObservations(fieldReport.FieldReportIndex).List.Select(o => o.ToWeatherSiteConditionsGet()).ToArray();
            fieldReport.WorkActivities = _fieldReportMasterService.Value.GetWorkActivitiesObservations(fieldReport.FieldReportIndex).List.Select(o => o.ToWorkActivitiesGet()).ToArray();

            return ResponseHandler.CreateApiSingleResponse(null, fieldReport);
        }

        /// <summary>
        /// Pull list of PJFRFieldReports.
        /// </summary>
        /// <param name="sortField">Sort alpha. 0=FR Number 1=Observation Type 2=Post Date 3=Insprctn Srce</param>
        /// <param name="sortDirection">Sort descending. 0 = None 1 = Ascending 2 = Descending</param>
        /// <param name="take">The number of records to return.</param>
        /// <param name="skip">The index of the first returned record.</param>
        /// <returns>The PJFFieldReports.</returns>
        [HttpGet]
        [Route("")]
        [ResponseType(typeof(ApiSingleResponse<PJFFieldReportGetResponseDTO[]>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJFFieldReportGetResponseDTO[]>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJFFieldReportGetResponseDTO[]> Get([FromUri]PJFieldReportSortOptions sortField = PJFieldReportSortOptions.Number, [FromUri]SortDirection sortDirection = SortDirection.Ascending,
            [FromUri]int? take = null, [FromUri]int skip = 0)
        {
            ValidateContext();
            // RestrictTake takes take by ref and may change it, so the value passed to GetList can
            // differ from the one in the query string.
            RestrictTake(ref take);

            // Paging and sorting are delegated to the service; note the argument order (skip, sort
            // field, direction, take). With no query options the defaults are sort by Number,
            // ascending, skip 0 and a null take before RestrictTake runs.
            var fieldReport = _fieldReportFullService.Value.GetList(skip, sortField, sortDirection, take).Select(fr => fr.ToFieldReportGet()).ToArray();

            return ResponseHandler.CreateApiSingleResponse(null, fieldReport);
        }

        /// <summary>
        /// Save a PJFRFieldReport.
        /// </summary>
        /// <param name="fieldReportSaveRequestDto">PJFRFieldReportFullDTO to save.</param>
        /// <returns>PJFRFieldReport save response DTO.</returns>
        [HttpPost]
        [Route("save")]
        [ResponseType(typeof(ApiSingleResponse<PJSaveResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJSaveResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJSaveResponseDTO> Save(PJFFieldReportSaveRequestDTO fieldReportSaveRequestDto)
        {
            // Validate runs the context check and then DTO validation, so a malformed body is
            // rejected before any transaction is opened.
            Validate(fieldReportSaveRequestDto);

            // The request's IsNewFieldReport flag is passed alongside the mapped entity. The
            // returned full record supplies the response values below.
            var savedData = ExecuteInPervasiveTransaction<PJFRFieldReportFull>(() =>
                _fieldReportFullService.Value.Save(fieldReportSaveRequestDto.ToFieldReportSave(), fieldReportSaveRequestDto.IsNewFieldReport));

            // The response is built by hand with Success set, rather than through ResponseHandler.
            // It returns the saved report's DateTimeStamp and its Field_Report_Index narrowed to
            // int.
            var result = new ApiSingleResponse<PJSaveResponseDTO>
            {
                Success = true,
                Data = new PJSaveResponseDTO
                {
                    DateTimeStamp = savedData.FieldReport.DateTimeStamp,
                    Index = (int)savedData.FieldReport.Field_Report_Index
                }
            };

            return result;
        }

        /// <summary>
        /// Delete a PJRFieldReport.
        /// </summary>
        /// <param name="deleteRequestDto">The Requested payload to delete.</param>
        /// <returns>PJRFieldReport delete response DTO.</returns>
        [HttpPost]
        [Route("delete")]
        [ResponseType(typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        public ApiSingleResponse<PJDeleteResponseDTO> Delete(PJDeleteRequestDTO deleteRequestDto)
        {
            Validate(deleteRequestDto);

            // Deletion goes through the master service using the request mapped to an observation
            // delete DTO. The response below only echoes the request's Index and does not read
            // anything from the service.
            ExecuteInPervasiveTransaction(() => _fieldReportMasterService.Value.RemoveFromDpp(deleteRequestDto.ToPJFObservationDeleteDTO()));

            var response = new PJDeleteResponseDTO()
            {
                Index = deleteRequestDto.Index
            };

            return ResponseHandler.CreateApiSingleResponse(null, response);
        }

        /// <summary>
        /// Finalize Field Report with given index.
        /// </summary>
        /// <param name="finalizeRequestDto">the finalize request dto.</param>
        /// <returns>The finalize response with the posting results.</returns>
        [HttpPost]
        [Route("finalize")]
        [ResponseType(typeof(ApiSingleResponse<PJFFinalizeResponseDTO>))]
        [SagePermission("MP > Field Reports")]
        [APIGroup("Project Management - Field Report")]
        [SwaggerResponse(HttpStatusCode.OK, "", typeof(ApiSingleResponse<PJFFinalizeResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", "The name of the company data folder.")]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        [SwaggerElement("X-DPPKey", true, "header", "string", "The license key provided for access to this API.")]
        [SwaggerElement("X-JCTNewFileName", false, "header", "string", "The name of the New JCT file. Optionally used if named files are on for JCT.")]
        [SwaggerElement("X-JCTCurrentFileName", false, "header", "string", "The name of the Current JCT file. Optionally used if named files are on for JCT.")]
        public ApiSingleResponse<PJFFinalizeResponseDTO> Finalize(PJFFinalizeRequestDTO finalizeRequestDto)
        {
            Validate(finalizeRequestDto);

            ValidateNamedFileHeaderAndConfigureNamedFiles(new string[] { "NEW.JCT", "CURRENT.JCT" }); // retrieve named files if requestHeader is provided

            // TryGetValue results are ignored. A missing entry leaves the out variable at its
            // default, and that default is what reaches SetFileNames. NEW.JCT is keyed with 1 and
            // CURRENT.JCT with 2.
            _namedFileDictionary.TryGetValue(new Tuple<string, int>("NEW.JCT", 1), out var newJCT);
            _namedFileDictionary.TryGetValue(new Tuple<string, int>("CURRENT.JCT", 2), out var currentJCT);

            var postingService = _postingFactory;
            // File names must be on the posting service before PostJCBatch receives it below.
            postingService.SetFileNames(newJCT, currentJCT);

            // Only the finalize step runs inside the transaction. Posting happens afterwards as a
            // separate call, so the finalize work is not undone by that call when posting reports
            // an error.
            var batch = ExecuteInPervasiveTransaction<JCBatch>(() => _fieldReportFullService.Value.Finalize(finalizeRequestDto.Index, finalizeRequestDto.DateTimeStamp));
            // Both strings start empty, so when no batch is produced the response carries empty
            // JournalPath and PostError values.
            string postError = string.Empty;
            string journalPath = string.Empty;
            // A null batch means there is nothing to post; the request still returns a normal
            // response with the index.
            if (batch != null)
            {
                // Posting results come back through out parameters rather than exceptions. Any
                // error text and the journal path are passed to the caller in the response.
                _batchService.Value.PostJCBatch(batch.PrimaryKey, postingService, out postError, out journalPath);
            }

            var response = new PJFFinalizeResponseDTO()
            {
                Index = finalizeRequestDto.Index,
                JournalPath = journalPath,
                PostError = postError
            };

            return ResponseHandler.CreateApiSingleResponse(null, response);
        }

        /// <summary>
        /// Finalize Field Report with given index without posting the batch.
        /// </summary>
        /// <param name="finalizeRequestDto">the finalize request dto.</param>
        /// <returns>The finalize response.</returns>
        [SagePermission("MP > Field Reports")]
        [SagePermission("MP > Finalize Field Reports")]
        [HttpPost]
        [Route("finalizewithoutpost")]
        [ResponseType(typeof(ApiSingleResponse<PJFFinalizeResponseDTO>))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [DPPAuthorization(ApiId = "SageInternal")]
        public ApiSingleResponse<PJFFinalizeResponseDTO> FinalizeWithoutPosting(PJFFinalizeRequestDTO finalizeRequestDto) //Internal endpoint only for Portal utilization
        {
            // Shares Finalize's validation and named-file setup, but never reads the named-file
            // dictionary and never posts.
            Validate(finalizeRequestDto);

            ValidateNamedFileHeaderAndConfigureNamedFiles(new string[] { "NEW.JCT", "CURRENT.JCT" });

            // The batch returned by Finalize is discarded here, so any batch it produces is left
            // unposted by this endpoint.
            ExecuteInPervasiveTransaction<JCBatch>(() => _fieldReportFullService.Value.Finalize(finalizeRequestDto.Index, finalizeRequestDto.DateTimeStamp));

            // Only Index is set, so JournalPath and PostError keep the DTO's defaults.
            var response = new PJFFinalizeResponseDTO()
            {
                Index = finalizeRequestDto.Index,
            };

            return ResponseHandler.CreateApiSingleResponse(null, response);
        }

        /// <summary>
        /// Shared by the write endpoints: context check first, then DTO validation, in that order.
        /// </summary>
        private void Validate(object dto)
        {
            ValidateContext();

            ValidateDTO(dto);
        }
    }
}
