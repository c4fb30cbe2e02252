using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Company;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.DTO;
using VelreLor.DppApi.DTO.Mappers;
using VelreLor.DppApi.DTO.RFIs;
using VelreLor.DppApi.Resources;
using Sage.JsonApi;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;


namespace VelreLor.DppApi.Controllers.RFI
{
    /// <summary>
    /// RFI Controller
    /// </summary>
    [RoutePrefix("api/rfis")]
    [DPPAuthorization(ApiId = "DPPProjectManagementRFIEntry")]
    [ApplicationVersionHeader]

    public class PJRFIController : BaseApiController
    {
        /// <summary>
        /// Lazy wrappers delay building the services until an action uses them, so a request that
        /// fails ValidateContext never creates them.
        /// </summary>
        private readonly Lazy<IPJRFIFullService> _pjRFIFullService;
        private readonly Lazy<IPJRFINextNumberService> _pjRFINextNumberService;


        /// <summary>
        /// Constructor for PJRFIController
        /// </summary>
        /// <param name="pjRFIFullService">IPJRFIFullService</param>
        /// <param name="pjRFINextNumberService">IPJRFINextNumberService</param>
        /// <param name="companyService">ICompanyService</param>
        /// <param name="pervasiveTransactionFactory">IPervasiveTransactionFactory</param>
        public PJRFIController(Lazy<IPJRFIFullService> pjRFIFullService,
            Lazy<IPJRFINextNumberService> pjRFINextNumberService,
            ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory) : base(companyService, pervasiveTransactionFactory)
        {
            // Null checks apply to the Lazy wrappers, not to the values they will later produce.
            _pjRFIFullService = pjRFIFullService ?? throw new ArgumentNullException(nameof(pjRFIFullService));
            _pjRFINextNumberService = pjRFINextNumberService ?? throw new ArgumentNullException(nameof(pjRFINextNumberService));
        }

        /// <summary>
        /// Gets an RFI by Index
        /// </summary>
        /// <param name="index">RFI Index</param>
        /// <returns></returns>
        [HttpGet]
        [Route("{index}")]
        [ResponseType(typeof(ApiSingleResponse<PJRFIGetResponseDTO>))]
        [SagePermission("MP > RFIs")]
        [APIGroup("Project Management - RFI")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ApiSingleResponse<PJRFIGetResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", DppApiResources.DppApiDocumentationCompanyDataFolder)]
        [SwaggerElement("X-Credentials", true, "header", "string", DppApiResources.DppApiDocumentationCredentials)]
        [SwaggerElement("X-DPPKey", true, "header", "string", DppApiResources.DppApiDocumentationLicense)]
        public ApiSingleResponse<PJRFIGetResponseDTO> GetByIndex(long index)
        {
            ValidateContext();

            //Get RFI
            var rfi = _pjRFIFullService.Value.GetFullRFIEntity(new PJRFIKey { RFI_Index = index }).ToRfiGet();
            
            // Custom fields come back in stored form and are replaced by their readable form
            // before returning.
            rfi.CustomFields = _pjRFIFullService.Value.GetReadableCustomFields(rfi.CustomFields);
               
            return ResponseHandler.CreateApiSingleResponse(null, rfi);
        }


        /// <summary>
        ///  Gets a paginated list of RFIs
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("")]
        [ResponseType(typeof(ApiSingleResponse<IEnumerable<PJRFIGetResponseDTO>>))]
        [SagePermission("MP > RFIs")]
        [APIGroup("Project Management - RFI")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ApiSingleResponse<IEnumerable<PJRFIGetResponseDTO>>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", DppApiResources.DppApiDocumentationCompanyDataFolder)]
        [SwaggerElement("X-Credentials", true, "header", "string", DppApiResources.DppApiDocumentationCredentials)]
        [SwaggerElement("X-DPPKey", true, "header", "string", DppApiResources.DppApiDocumentationLicense)]
        public ApiSingleResponse<IEnumerable<PJRFIGetResponseDTO>> Get(
            SortDirection sortDirection = SortDirection.ASC,
            PJRFISortOptions sortField = PJRFISortOptions.ByJobAndNumber,
            int? take = null, int skip = 0)
        {
            ValidateContext();

            //Get RFI paginated list
            RestrictTake(ref take);
            // The Select is deferred, so mapping and the custom field lookup run only when the
            // response is enumerated, after this method returns.
            var rfis =_pjRFIFullService.Value
                .GetFullRFIs(sortDirection, sortField, take, skip)
                .Select(r =>
                {
                    var rfi =  r.ToRfiGet();
                    // A mapper result of null is kept in the list as null and skips the custom
                    // field lookup, since it has no fields to read.
                    if (rfi != null)
                    {
                        rfi.CustomFields = _pjRFIFullService.Value.GetReadableCustomFields(rfi.CustomFields);
                    }
                    return rfi;
                });

            return ResponseHandler.CreateApiSingleResponse(null, rfis);
        }


        /// <summary>
        /// Executes an Insert operation when RFI index is null or empty, otherwise execute an Update operation.
        /// If the Save is triggered for an RFI previously saved from another user’s session and the RFI has been changed, a conflict response is returned. 
        /// This assures that no data was changed since the original RFI was provided. 
        /// </summary>
        /// <returns>Conflict, Not Found or the RFI Index and Date Time Stamp</returns>
        [HttpPost]
        [Route("save")]
        [ResponseType(typeof(ApiSingleResponse<PJSaveResponseDTO>))]
        [SagePermission("MP > RFIs")]
        [APIGroup("Project Management - RFI")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ApiSingleResponse<PJSaveResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", DppApiResources.DppApiDocumentationCompanyDataFolder)]
        [SwaggerElement("X-Credentials", true, "header", "string", DppApiResources.DppApiDocumentationCredentials)]
        [SwaggerElement("X-DPPKey", true, "header", "string", DppApiResources.DppApiDocumentationLicense)]
        public ApiSingleResponse<PJSaveResponseDTO> Save(PJRFISaveRequestDTO rfiSaveRequestDto)
        {
            ValidateContext();
            // Context is checked before the body so header errors are reported first.
            ValidateDTO(rfiSaveRequestDto);

            //Mapper
            var rfi = rfiSaveRequestDto.ToRfiSave();

            //Call service
            var savedRfiFull = ExecuteInPervasiveTransaction(() => _pjRFIFullService.Value.Save(rfi, rfiSaveRequestDto.IsNewRFI));

            
            // The returned timestamp is what the caller must send with the next save or delete to
            // pass the change check.
            var result = new PJSaveResponseDTO()
            {
                DateTimeStamp = savedRfiFull.PJRFI.DateTimeStamp,
                Index = (long)savedRfiFull.PJRFI.RFI_Index
            };
                   
            return ResponseHandler.CreateApiSingleResponse(null, result);
        }


        /// <summary>
        /// Executes a Delete operation. 
        /// If the Delete is triggered for an RFI previously saved from another user’s session and the RFI has been changed, a conflict response is returned. 
        /// This assures that no data was changed since the original RFI was provided. 
        /// </summary>
        /// <returns>Conflict, Not Found or Success</returns>
        [HttpPost]
        [Route("delete")]
        [ResponseType(typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
        [SagePermission("MP > Delete RFI")]
        [APIGroup("Project Management - RFI")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ApiSingleResponse<PJDeleteResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", DppApiResources.DppApiDocumentationCompanyDataFolder)]
        [SwaggerElement("X-Credentials", true, "header", "string", DppApiResources.DppApiDocumentationCredentials)]
        [SwaggerElement("X-DPPKey", true, "header", "string", DppApiResources.DppApiDocumentationLicense)]
        public ApiSingleResponse<PJDeleteResponseDTO> Delete(PJDeleteRequestDTO deleteRequestDto)
        {
            ValidateContext();
            ValidateDTO(deleteRequestDto);

            // The timestamp travels with the index so the service can refuse the delete when the
            // RFI changed since it was read.
            var rfiDeleteDto = new PJRFIDeleteDTO {RFIDateTimeStamp = deleteRequestDto.DateTimeStamp, RFIIndex = deleteRequestDto.Index };

            ExecuteInPervasiveTransaction(() => _pjRFIFullService.Value.Delete(rfiDeleteDto));
            
            // Only the requested index is echoed back; reaching this line means the delete call
            // returned without throwing.
            var result = new PJDeleteResponseDTO { Index = deleteRequestDto.Index}; 
            return ResponseHandler.CreateApiSingleResponse(null, result);
        }

        /// <summary>
        /// Gets the Next RFI Number
        /// </summary>
        /// <param name="pjJob">PJ Job Index</param>
        /// <returns>PJ Job index and the Next Number</returns>
        [HttpGet]
        [Route("nextnumber")]
        [ResponseType(typeof(ApiSingleResponse<PJGetNextNumberResponseDTO>))]
        [SagePermission("MP > RFIs")]
        [APIGroup("Project Management - RFI")]
        [SwaggerResponse(HttpStatusCode.OK, Type = typeof(ApiSingleResponse<PJGetNextNumberResponseDTO>))]
        [SwaggerElement("X-DatabaseName", true, "header", "string", DppApiResources.DppApiDocumentationCompanyDataFolder)]
        [SwaggerElement("X-Credentials", true, "header", "string", DppApiResources.DppApiDocumentationCredentials)]
        [SwaggerElement("X-DPPKey", true, "header", "string", DppApiResources.DppApiDocumentationLicense)]
        public ApiSingleResponse<PJGetNextNumberResponseDTO> NextNumber([FromUri] long pjJob)
        {
            ValidateContext();

            // Run in a transaction so reading the next number goes through the same Pervasive
            // transaction handling as save and delete.
            var nextNumber = ExecuteInPervasiveTransaction(() => _pjRFINextNumberService.Value.GetNextNumber(pjJob));

            // The job index is echoed from the query string, not from the service result.
            var result = new PJGetNextNumberResponseDTO { PjJob = pjJob, NextNumber = nextNumber.Number };
            return ResponseHandler.CreateApiSingleResponse(null, result);

        }




    }
}
