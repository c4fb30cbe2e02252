/*
 * Serves change requests over HTTP under api/changerequests: reading one in full, listing a job's
 * change requests, proposing the next number, creating one and deleting one. Each action first
 * calls ValidateContext from the base controller. It then calls the change request services and
 * maps their results to response DTOs, turning numeric status, pricing method and type codes into
 * text through NumberDescriptionHelper. Create is the only multi-step path: it saves the base
 * record, rereads it, saves the price/cost lines inside one transaction wrapper, and then reads
 * the record once more.
 */
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Helpers;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Company;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Services.PJ;
using VelreLor.AccountingServices.Properties;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.DppApi.Attributes;
using VelreLor.DppApi.DTO;
using VelreLor.DppApi.DTO.ChangeRequests;
using VelreLor.DppApi.DTO.Mappers;
using Sage.JsonApi;
using System;
using System.Globalization;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;

namespace VelreLor.DppApi.Controllers.ChangeRequest
{
    [RoutePrefix("api/changerequests")]
    [DPPAuthorization(ApiId = "SageInternal")]
    [SageLicense("PJ")]
    [ApplicationVersionHeader]
    public class PJDChangeRequestController : BaseApiController
    {
        /// <summary>
        /// Lazy, so the save service is built only when Create first reads Value; the read-only
        /// actions never construct it or the price/cost service below.
        /// </summary>
        private readonly Lazy<IPJDCRSaveBaseChangeRequestService> _pjdCRSaveBaseChangeRequestService;
        private readonly IPJDChangeRequestService _pjdChangeRequestService;
        private readonly IPJDChangeRequestNextNumberService _pjdChangeRequestNextNumberService;
        private readonly Lazy<IPJDCRPriceCostSectionService> _pjdCRPriceCostSectionService;
        private readonly ICustomDescriptionService _customDescriptionService;

        /// <summary>
        /// Every dependency is required, and a null argument throws ArgumentNullException here, so
        /// the actions use the fields without null checks. For the Lazy parameters only the wrapper
        /// is checked, not the service it will create.
        /// </summary>
        public PJDChangeRequestController(ICompanyService companyService,
            IPervasiveTransactionFactory pervasiveTransactionFactory,
            IPJDChangeRequestService pjdChangeRequestService,
            IPJDChangeRequestNextNumberService pjdChangeRequestNextNumberService,
            Lazy<IPJDCRSaveBaseChangeRequestService> pjdCRSaveBaseChangeRequestService,
            Lazy<IPJDCRPriceCostSectionService> pjdCRPriceCostSectionService,
            ICustomDescriptionService customDescriptionService)
            : base(companyService, pervasiveTransactionFactory)
        {
            _pjdChangeRequestService = pjdChangeRequestService ?? throw new ArgumentNullException(nameof(pjdChangeRequestService));
            _pjdCRSaveBaseChangeRequestService = pjdCRSaveBaseChangeRequestService ?? throw new ArgumentNullException(nameof(pjdCRSaveBaseChangeRequestService));
            _pjdChangeRequestNextNumberService = pjdChangeRequestNextNumberService ?? throw new ArgumentNullException(nameof(pjdChangeRequestNextNumberService));
            _pjdCRPriceCostSectionService = pjdCRPriceCostSectionService ?? throw new ArgumentNullException(nameof(pjdCRPriceCostSectionService));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
        }

        [HttpGet, Route("{crIndex}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ApiSingleResponse<PJDChangeRequestFullResponseDTO> Get(long crIndex)
        {
            ValidateContext();

            // One call loads the header, detail lines and add-ons; the arrays built below all come
            // from this same object.
            PJChangeRequestFull fullChangeRequest = _pjdChangeRequestService.Get(crIndex);

            // Because of the null-conditional, a missing detail collection gives a null array
            // rather than an empty one, and that null is passed on to ToFullResponse. Item type
            // codes are described without the custom description service.
            PJDChangeRequestPriceCostItemResponseDTO[] priceCostItems = fullChangeRequest.PJChangeRequestDetails?
                .Select(d =>
                {
                    var typeDescription = NumberDescriptionHelper.GetValue(
                        NumberDescriptionHelper.ChangeRequestItemType, d.PJChangeRequestDetail.Type);
                    return d.ToResponse(typeDescription);
                })
                .ToArray();

            // Add-ons follow the same pattern as detail lines: a null collection gives null, and
            // each add-on's Type code is turned into text before mapping.
            PJDChangeRequestAddOnResponseDTO[] addons = fullChangeRequest.Addons?
                .Select(a =>
                {
                    var typeDescription = NumberDescriptionHelper.GetValue(
                        NumberDescriptionHelper.ChangeRequestAddOnType, a.Type);
                    return a.ToResponse(typeDescription);
                })
                .ToArray();

            // Status and pricing method are the only lookups here that pass
            // _customDescriptionService to GetValue.
            var dto = fullChangeRequest.ToFullResponse(
                NumberDescriptionHelper.GetValue(NumberDescriptionHelper.ChangeRequestStatus, fullChangeRequest.PJChangeRequest.Status, _customDescriptionService),
                NumberDescriptionHelper.GetValue(NumberDescriptionHelper.ChangeRequestPricingMethod, fullChangeRequest.PJChangeRequest.Pricing_Method, _customDescriptionService),
                priceCostItems,
                addons);

            return ResponseHandler.CreateApiSingleResponse(null, dto);
        }

        [HttpGet, Route("nextnumber")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ApiSingleResponse<string> NextNumber(string jobNumber)
        {
            ValidateContext();

            // The job number is passed through as received, and the service produces the number
            // string.
            string number = _pjdChangeRequestNextNumberService.GetNextNumber(jobNumber);

            return ResponseHandler.CreateApiSingleResponse(null, number);
        }

        [HttpGet, Route("")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ApiSingleResponse<PJDChangeRequestResponseDTO[]> Get(string jobNumber, [FromUri] ChangeRequestSortOptions sortField = ChangeRequestSortOptions.Index, [FromUri] int? take = null, [FromUri] int skip = 0)
        {
            ValidateContext();
	    
            // take is passed by reference, so the base class can replace the caller's page size
            // before the query uses it; skip is used as given.
            RestrictTake(ref take);

            // The cast converts the API sort enum to the core enum by numeric value, so each
            // option must keep the same value in both enums. If GetList returns null, the response
            // data is null too.
            var list = _pjdChangeRequestService.GetList(jobNumber, (AccountingCore.Enums.PJ.PJChangeRequestSortOptionsByJob)sortField, take, skip)?
                        .Select(c => c.ToSlimResponse(NumberDescriptionHelper.GetValue(NumberDescriptionHelper.ChangeRequestStatus, c.Status, _customDescriptionService)))
                        .ToArray();

            return ResponseHandler.CreateApiSingleResponse(null, list);
        }

        [HttpPost, Route("create")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ApiSingleResponse<PJSaveResponseDTO> Create(PJDChangeRequestCreateDTO request)
        {
            ValidateContext();

            // A missing body is rejected before the transaction starts, so the lambda never sees a
            // null request.
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request)));
            }

            // The base save, the reread and the price/cost save run as one unit in the base
            // class's transaction wrapper; the long the lambda returns becomes crIndex.
            var crIndex = ExecuteInPervasiveTransaction(() =>
            {
                var index = _pjdCRSaveBaseChangeRequestService.Value.SaveBaseChangeRequest(request.ToSaveBaseDto());

                // The base save yields only an index, so the record is read back to supply the
                // timestamp, pricing method and status that the price/cost save needs.
                PJChangeRequestFull fullChangeRequest = _pjdChangeRequestService.Get((long)index);

                // A new record has nothing to delete, so both deleted lists are null and no
                // add-ons are sent. Null entries in PriceCostItems are dropped and each remaining
                // item is mapped with request.Contract. A null PriceCostItems leaves
                // DetailsChangedAdded null.
                var priceCostSectionData = new PJCRSavePriceCostSectionDTO
                {
                    Change_Request_Index = index,
                    CR_DateTimeStamp = fullChangeRequest.PJChangeRequest.DateTimeStamp,
                    Pricing_Method = fullChangeRequest.PJChangeRequest.Pricing_Method,
                    CR_Status = fullChangeRequest.PJChangeRequest.Status,
                    DetailsDeleted = null,
                    DetailsChangedAdded = request.PriceCostItems?.Where(e => e != null).Select(e => e.ToSaveDto(request.Contract)).ToList(),
                    AddOnsDeleted = null,
                    AddOnsChangedAdded = null,
                };

                var validationErrors = _pjdCRPriceCostSectionService.Value.SavePriceCostSection(priceCostSectionData);
                // Any error throws inside the lambda and carries all the messages together, so the
                // wrapper returns no index.
                if (validationErrors.Any())
                {
                    throw new ServiceValidationException(string.Empty, string.Empty, validationErrors.Select(e => e.Message), 7);
                }

                return (long)index;
            });

            // this is a bit awkward, but the service does not return the updated ChangeRequestFull

            PJChangeRequestFull newChangeRequest = _pjdChangeRequestService.Get(crIndex);

            // The timestamp comes from the read taken after the price/cost save, so the client
            // gets the record's latest stamp with its index.
            var dto = new PJSaveResponseDTO
            {
                Index = crIndex,
                DateTimeStamp = newChangeRequest.PJChangeRequest.DateTimeStamp,
            };

            return ResponseHandler.CreateApiSingleResponse(null, dto);
        }

        [HttpPost, Route("delete")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ApiSingleResponse<PJDeleteResponseDTO> Delete(PJDeleteRequestDTO request)
        {
            ValidateContext();

            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request)));
            }

            // Remove receives both the index and the timestamp the client sent; the response
            // echoes the index it returns.
            var index = ExecuteInPervasiveTransaction(() => _pjdChangeRequestService.Remove(request.Index, request.DateTimeStamp));

            var dto = new PJDeleteResponseDTO
            {
                Index = index,
            };

            return ResponseHandler.CreateApiSingleResponse(null, dto);
        }

        private PJDChangeRequestResponseDTO ToSlimResponse(PJChangeRequest changeRequest) => changeRequest.ToSlimResponse(NumberDescriptionHelper.GetValue(NumberDescriptionHelper.ChangeRequestStatus, changeRequest.Status, _customDescriptionService));
    }
}
