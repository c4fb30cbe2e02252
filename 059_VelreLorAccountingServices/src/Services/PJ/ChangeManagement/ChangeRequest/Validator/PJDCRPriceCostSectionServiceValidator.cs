/*
 * Checks a request to save the pricing grid of a change request (header values, add-ons and detail
 * lines) and collects each problem as an ErrorDTO instead of throwing.
 * ValidateSavePriceCostSection first confirms that the request and the stored change request
 * exist. It then runs header, add-on, detail and contact checks in that order and hands back what
 * it loaded through out parameters. The checks share instance fields: the loaded change request,
 * the stored details and add-ons, the growing error list, and keyed caches so that repeated codes,
 * contacts, contracts and commitments hit their repositories once. Several checks also rewrite the
 * incoming detail DTOs in place, copying stored spelling of codes or filling in vendor and contact
 * values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Helpers;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;
using DTODetails = VelreLor.AccountingCore.DTO.PJDCRDetailItemDTO;
using CustomDescriptionExtensions = VelreLor.AccountingCore.Extensions.CustomDescriptionExtensions;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{
	/// <summary>
	/// Keeps all per-call state in mutable fields. Nothing resets _errors or the caches, so a
	/// second call on the same instance would return the earlier errors as well as new ones.
	/// </summary>
	public class PJDCRPriceCostSectionServiceValidator : IPJDCRPriceCostSectionServiceValidator
    {
        #region Fields
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJDAddOnRepository _pjdAddOnRepository;
        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IABContactRepository _abContactRepository;
        private readonly Lazy<IAPVendorRepository> _apVendorRepository;
        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;
        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
        private readonly Lazy<IJCJobExtraRepository> _jcExtraRepository;
        private readonly Lazy<IJCJobCostCodeRepository> _jcCostCodeRepository;
        private readonly IJCCategoryServiceValidator _categoryValidator;
        private readonly IJCMCommitmentRepository _jcCommitmentRepository;
        private readonly IPJDCommitmentChangeOrderFullService _pjCommitmentService;
        private readonly ICNContractItemRepository _contractItemRepository;
        private readonly IRolesProviderService _rolesProviderService;
        private readonly IMetadataValidator _metadataValidator;
        private readonly Lazy<IPJJobSpecSectionRepository> _specSectionRepository;

        /// <summary>
        /// Stored detail lines of the change request, sorted by Sequence. This stays null until
        /// GetDetailsCount loads it during the pricing-method check, and ReadDetail searches it
        /// later, so that load must come first.
        /// </summary>
        private IEnumerable<PJChangeRequestDetail> _details;
        /// <summary>
        /// Stored add-ons sorted by Sequence. ValidateAddOns fills this before any add-on lookup,
        /// because ReadAddOn searches this list rather than the repository.
        /// </summary>
        private IEnumerable<PJDAddOn> _addOns;
        /// <summary>
        /// Set by ReadChangeRequest. Every later check dereferences it, and those checks only run
        /// after ValidateBaseRequest has confirmed that the read succeeded.
        /// </summary>
        private PJChangeRequest _changeRequest;
        private PJChangeRequestTotal _total;
        /// <summary>
        /// Null until GetCategoryUsage first reads the cost-control settings; after that the stored
        /// answer is reused for every line.
        /// </summary>
        private bool? _categoryUsage;
        private Dictionary<string, bool> _contactCache = new Dictionary<string, bool>();
        /// <summary>
        /// Lookup caches are keyed by lowercased composite strings, so codes that differ only in
        /// case share one repository call. Null results are stored too, so a missing record is not
        /// looked up again for later lines.
        /// </summary>
        private Dictionary<string, JCJobCostCode> _costCodeCache = new Dictionary<string, JCJobCostCode>();
        private Dictionary<string, JCJobExtra> _extraCache = new Dictionary<string, JCJobExtra>();
        private Dictionary<string, IEnumerable<string>> _categoryCache = new Dictionary<string, IEnumerable<string>>();
        /// <summary>
        /// Keyed by the numeric commitment change order index; only lookups that found something
        /// are stored here.
        /// </summary>
        private Dictionary<double, PJDCommitmentChangeOrderItemFullDTO> _pjCommitmentCOCache = 
            new Dictionary<double, PJDCommitmentChangeOrderItemFullDTO>();
        private Dictionary<string, JCMCommitment> _jcCommitmentCache = new Dictionary<string, JCMCommitment>();
        private Dictionary<string, PJJobSpecSection> _specSectionCache = new Dictionary<string, PJJobSpecSection>();
        private Dictionary<string, IEnumerable<CNContractItem>> _contractItemCache =
            new Dictionary<string, IEnumerable<CNContractItem>>();

        /// <summary>
        /// Every check appends here and nothing removes entries; an empty list after
        /// ValidateBaseRequest is what lets the deeper checks run.
        /// </summary>
        private List<ErrorDTO> _errors = new List<ErrorDTO>();

        /// <summary>
        /// Decimal places used when rounding the expected price of a unit-price contract item.
        /// </summary>
        private const int DECIMALS = 2;

        private const short LUMPSUM_PRICING = 1;
        private const short TIMEANDMATERIAL_PRICING = 2;

        /// <summary>
        /// Change request status codes 1 to 9. They are used for the request status, the stored
        /// status and Estimate_Status, where a value above NOT_ISSUED means estimates have gone
        /// out.
        /// </summary>
        private const short NOT_ISSUED = 1;
        private const short ISSUED = 2;
        private const short PROPOSED = 3;
        private const short OTHER_DRAFT = 4;
        private const short APPROVED_NOT_RELEASED = 5;
        private const short APPROVED_RELEASED = 6;
        private const short APPROVED = 7;
        private const short DENIED = 8;
        private const short VOID = 9;

        /// <summary>
        /// Numeric line types returned by NumberDescriptionHelper for the detail Type text.
        /// </summary>
        private const short AMOUNT_LINE_TYPE = 1;
        private const short SUBTOTAL_LINE_TYPE = 2;

        /// <summary>
        /// Both are 3 but are compared against different fields: BillingType of a contract item and
        /// Status of a contract item.
        /// </summary>
        private const short UNIT_PRICE_BILLING = 3;
        private const short CONTRACT_ITEM_APPROVED = 3;

        /// <summary>
        /// Value of Category_Usage in the cost-control settings that turns category checking on.
        /// </summary>
        private const int WITH_CATEGORIES = 1;
        #endregion

        #region Constructor
        /// <summary>
        /// The Lazy dependencies are only created when their Value is first read, so a save with no
        /// vendor, extra, cost code or spec section never builds those repositories.
        /// </summary>
        public PJDCRPriceCostSectionServiceValidator(IPJChangeRequestRepository pjChangeRequestRepository,
            IPJDAddOnRepository pjdAddOnRepository,
            IPJChangeRequestDetailRepository pjChangeRequestDetailRepository,
            ICustomDescriptionService customDescriptionService,
            IABContactRepository abContactRepository,
            IPJChangeRequestTotalRepository pjChangeRequestTotalRepository,
            IJCCostControlSettingsRepository jcCostControlSettingsRepository,
            IJCCategoryServiceValidator categoryValidator,
            IJCMCommitmentRepository jcCommitmentRepository,
            IPJDCommitmentChangeOrderFullService pjCommitmentService,
            ICNContractItemRepository contractItemRepository,
            IRolesProviderService rolesProviderService,
            IMetadataValidator metadataValidator,
            Lazy<IAPVendorRepository> apVendorRepository,
            Lazy<IJCJobCostCodeRepository> jcCostCodeRepository,
            Lazy<IJCJobExtraRepository> jcExtraRepository,
            Lazy<IPJJobSpecSectionRepository> pjJobSpecSectionRepository)
        {
            this._pjChangeRequestRepository = pjChangeRequestRepository;
            this._pjdAddOnRepository = pjdAddOnRepository;
            this._pjChangeRequestDetailRepository = pjChangeRequestDetailRepository;
            this._customDescriptionService = customDescriptionService;
            this._abContactRepository = abContactRepository;
            this._pjChangeRequestTotalRepository = pjChangeRequestTotalRepository;
            this._jcCostControlSettingsRepository = jcCostControlSettingsRepository;
            this._categoryValidator = categoryValidator;
            this._jcCommitmentRepository = jcCommitmentRepository;
            this._pjCommitmentService = pjCommitmentService;
            this._contractItemRepository = contractItemRepository;
            this._rolesProviderService = rolesProviderService;
            this._metadataValidator = metadataValidator;
            this._apVendorRepository = apVendorRepository;
            this._jcCostCodeRepository = jcCostCodeRepository;
            this._jcExtraRepository = jcExtraRepository;
            _specSectionRepository = pjJobSpecSectionRepository;
        }
        #endregion

        #region IChangeRequestPriceCostServiceValidator implementation
        /// <summary>
        /// The deeper checks run only when the base checks leave no errors, so _changeRequest is
        /// never null inside them. For example, with Change_Request_Index 0 the caller gets one
        /// InvalidChangeRequestIndex error, a null changeRequest and total, and empty details and
        /// add-ons.
        /// </summary>
        public IList<ErrorDTO> ValidateSavePriceCostSection(PJCRSavePriceCostSectionDTO request,
            out PJChangeRequest changeRequest, out PJChangeRequestTotal total,
            out IEnumerable<PJChangeRequestDetail> details, out IEnumerable<PJDAddOn> addOns)
        {
            if (ValidateBaseRequest(request))
            {
                // Order matters here. ValidateChangeRequest loads _details through the
                // pricing-method check and reads _total. ValidateAddOns loads _addOns before using
                // it. ValidateDetails relies on _details being loaded. Contact checks come last so
                // that they see Vendor_Contact_ID values filled in by ValidateVendor.
                ValidateChangeRequest(request);
                ValidateAddOns(request);
                ValidateDetails(request);
                ValidateDocumentContacts(request);
            }

            // The outputs carry whatever was loaded even when later checks failed, so the caller
            // must look at the returned errors before using them. The null checks cover the case
            // where the base checks stopped before anything was read.
            changeRequest = _changeRequest;
            total = _total;
            details = _details ?? Enumerable.Empty<PJChangeRequestDetail>();
            addOns = _addOns ?? Enumerable.Empty<PJDAddOn>();
            return _errors;
        }
        #endregion

        #region AddOn Validations

        /// <summary>
        /// The stored list must be loaded before the delete and change checks, because ReadAddOn
        /// looks add-ons up in it.
        /// </summary>
        private void ValidateAddOns(PJCRSavePriceCostSectionDTO request)
        {
            _addOns = _pjdAddOnRepository.GetAddOnList(request.Change_Request_Index).OrderBy(d => d.Sequence).ToList();

            ValidateDeletedAddOns(request);
            ValidateChangedAddOns(request);
        }
        /// <summary>
        /// Only entries with a positive Addon_Index, that is existing add-ons, are checked. Entries
        /// with index 0 or below are new and get no metadata, type or concurrency check here.
        /// </summary>
        private void ValidateChangedAddOns(PJCRSavePriceCostSectionDTO request)
        {
            if (request.AddOnsChangedAdded != null)
            {
                request.AddOnsChangedAdded.ForEach((addOn) =>
                {
                    if (addOn.Addon_Index > 0)
                    {
                        // The listed properties are passed to ValidateMetadata as names to leave
                        // out of the metadata check.
                        foreach (var errStr in _metadataValidator.ValidateMetadata(addOn.ToEntity(), "Change_Request_Index", "Job_Index", "Job",
                            "Type", "SOV_Last_Sent_Status", "Est_Last_Sent_Status"))
                        {
                            ReportValidationError(ErrorDTO.ErrorCategory.AddOn, ErrorDTO.ErrorCode.None, errStr);
                        }

                        // The Type text is mapped to its number. An empty Type is accepted, but
                        // non-empty text with no mapping is reported with the text shown in the
                        // message.
                        var type = NumberDescriptionHelper.GetValue(NumberDescriptionHelper.ChangeRequestAddOnType, addOn.Type);
                        if (!string.IsNullOrEmpty(addOn.Type) && !type.HasValue)
                        {
                            ReportValidationError(ErrorDTO.ErrorCategory.AddOn, ErrorDTO.ErrorCode.None, ValidationMessages.ChangeRequestAddOnInvalidType, addOn.Type);
                        }

                        ValidateAddOn(addOn.Addon_Index, addOn.AddOn_DateTimeStamp, ErrorDTO.ErrorType.Updated);
                    }
                });
            }
        }

        /// <summary>
        /// Each deleted add-on must exist with a matching timestamp, and it must not also appear
        /// among the changed add-ons.
        /// </summary>
        private void ValidateDeletedAddOns(PJCRSavePriceCostSectionDTO request)
        {
            if (request.AddOnsDeleted != null)
            {
                request.AddOnsDeleted.ForEach((addOn) =>
                {
                    ValidateAddOn(addOn.AddOnIndex, addOn.AddOnDateTimeStamp, ErrorDTO.ErrorType.Deleted);
                    ValidateDuplicateAddOn(request, addOn.AddOnIndex);
                });
            }
        }

        /// <summary>
        /// The error is recorded against the updated entry's index and sequence. The positive-index
        /// filter means new add-ons never count as duplicates.
        /// </summary>
        private void ValidateDuplicateAddOn(PJCRSavePriceCostSectionDTO request, double deletedAddOnIndex)
        {
            var duplicate = request.AddOnsChangedAdded?.FirstOrDefault(a => a.Addon_Index == deletedAddOnIndex && a.Addon_Index > 0);

            if (duplicate != null)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.AddOn, ErrorDTO.ErrorType.Updated, duplicate.Addon_Index, duplicate.Sequence,
                    ErrorDTO.ErrorCode.AddOnSimultaneousDeleteAndUpdate,
                    "Deletion and update of same addon {0} is not allowed.", deletedAddOnIndex);
            }
        }

        /// <summary>
        /// With index 0 only the invalid-index error is raised. With a fractional value such as
        /// 0.5, both the index error and a not-found error (when no stored add-on matches) can be
        /// raised, because existence is looked up for any value above 0.
        /// </summary>
        private void ValidateAddOn(double addOnIndex, DateTime addOnTimeStamp, ErrorDTO.ErrorType errorType)
        {
            ValidateAddOnIndex(addOnIndex, errorType);
            var addOn = ValidateAddOnExistence(addOnIndex, errorType);
            ValidateAddOnTimeStamp(addOn, addOnTimeStamp, errorType);
        }

        /// <summary>
        /// This is an optimistic concurrency check: the stored DateTimeStamp must equal the one
        /// sent by the client, otherwise the add-on changed after the client read it. Nothing is
        /// reported when the add-on was not found, because ReadAddOn already reported that.
        /// </summary>
        private void ValidateAddOnTimeStamp(PJDAddOn addOn, DateTime addOnTimeStamp, ErrorDTO.ErrorType errorType)
        {
            if (addOn != null && addOn.DateTimeStamp != addOnTimeStamp)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.AddOn, errorType, addOn.Addon_Index,
                    addOn.Sequence, ErrorDTO.ErrorCode.AddOnConcurrencyError,
                    ValidationMessages.AddOnConcurrencyError, addOn.Addon_Index);
            }
        }

        /// <summary>
        /// Returns null without an error for non-positive indexes, because ValidateAddOnIndex has
        /// already reported them.
        /// </summary>
        private PJDAddOn ValidateAddOnExistence(double addOnIndex, ErrorDTO.ErrorType errorType)
        {
            if (!(addOnIndex > 0))
            {
                return null;
            }
            return ReadAddOn(addOnIndex, errorType);
        }

        private void ValidateAddOnIndex(double addOnIndex, ErrorDTO.ErrorType errorType)
        {
            if (addOnIndex < 1)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.AddOn, errorType, addOnIndex, 0, ErrorDTO.ErrorCode.InvalidAddOnIndex,
                    ValidationMessages.InvalidGeneric, "AddOn Index");
            }
        }

        #endregion

        #region Base request validations
        /// <summary>
        /// A null request is reported by ValidateDto, and the other two checks skip it through
        /// their null tests. Because this runs first, the result is false exactly when one of these
        /// three checks reported something.
        /// </summary>
        private bool ValidateBaseRequest(PJCRSavePriceCostSectionDTO request)
        {
            ValidateDto(request);
            ValidateChangeRequestIndex(request);
            ValidateChangeRequestExistence(request);
            var valid = !_errors.Any();
            return valid;
        }
        #endregion

        #region ChangeRequest validations
        /// <summary>
        /// Compares the client's timestamp first, then checks the pricing method (which also loads
        /// _details), status values, the permission for approved requests, and finally reads the
        /// total.
        /// </summary>
        private void ValidateChangeRequest(PJCRSavePriceCostSectionDTO request)
        {
            ValidateChangeRequestTimeStamp(request.CR_DateTimeStamp);
            ValidatePricingMethod(request);
            ValidateChangeRequestStatus(request);
            ValidateChangeRequestStatusAuthorization();
            ValidateTotalExist(request);
        }

        /// <summary>
        /// Accepts only the nine status constants, checked against the status sent in the request.
        /// </summary>
        private void ValidateChangeRequestStatus(PJCRSavePriceCostSectionDTO request)
        {
            short[] statuses = { NOT_ISSUED, ISSUED,
                PROPOSED, OTHER_DRAFT,
                APPROVED, APPROVED_NOT_RELEASED,
                APPROVED_RELEASED, DENIED, VOID };
            if (!statuses.Contains(request.CR_Status))
            {
                ReportValidationError(ErrorDTO.ErrorCategory.ChangeRequest, ErrorDTO.ErrorCode.InvalidStatus,
                    ValidationMessages.ChangeRequestStatusInvalid, request.CR_Status);
            }
        }
        /// <summary>
        /// Uses the stored status rather than the requested one. Editing a change request that is
        /// already approved, approved/not released or approved/released needs the named role, even
        /// when the request moves it to another status.
        /// </summary>
        private void ValidateChangeRequestStatusAuthorization()
        {
            short[] statuses = { APPROVED, APPROVED_NOT_RELEASED,
                APPROVED_RELEASED };
            // The role text is passed as it stands to AuthorizeForCurrentUser for the current
            // user.
            if (statuses.Contains(_changeRequest.Status) && !this._rolesProviderService.AuthorizeForCurrentUser("PJ > Allow Editing of Approved Change Requests"))
            {
                ReportValidationError(ErrorDTO.ErrorCategory.ChangeRequest, ErrorDTO.ErrorCode.StatusAuth,
                    "You do not have permissions to update\u00a0Change Request {0} since it is {1}.", _changeRequest.Number,
                    MapChangeRequestStatus(_changeRequest.Status));
            }
        }

        /// <summary>
        /// Turns a status code into text for messages. Three statuses are resolved through the
        /// custom description service. Any code not listed, including NOT_ISSUED, falls back to
        /// "Not issued".
        /// </summary>
        private string MapChangeRequestStatus(short status)
        {
            switch (status)
            {
                case APPROVED:
                    return "Approved";
                case APPROVED_NOT_RELEASED:
                    return "Approvd./Not released";
                case APPROVED_RELEASED:
                    return "Approved/Released";
                case DENIED:
                    return "Denied";
                case ISSUED:
                    return this._customDescriptionService.GetCustomDescription("[536I]");
                case PROPOSED:
                    return this._customDescriptionService.GetCustomDescription("[537I]");
                case OTHER_DRAFT:
                    return this._customDescriptionService.GetCustomDescription("[538I]");
                case VOID:
                    return "Voided";
                case NOT_ISSUED:
                default:
                    return "Not issued";
            }
        }

        /// <summary>
        /// This is a concurrency check on the header. The message names the request by Number, or
        /// by its index in invariant format when Number is empty.
        /// </summary>
        private void ValidateChangeRequestTimeStamp(DateTime crTimeStamp)
        {
            if (_changeRequest.DateTimeStamp != crTimeStamp)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.ChangeRequest, ErrorDTO.ErrorCode.ChangeRequestConcurrencyError,
                    ValidationMessages.CRConcurrencyError,
                    (string.IsNullOrEmpty(_changeRequest.Number) ?
                        _changeRequest.Change_Request_Index.ToString(CultureInfo.InvariantCulture) :
                        _changeRequest.Number));
            }
        }

        /// <summary>
        /// Reads only for a positive index, since null and non-positive indexes were already
        /// reported.
        /// </summary>
        private void ValidateChangeRequestExistence(PJCRSavePriceCostSectionDTO request)
        {
            if (request != null && request.Change_Request_Index > 0)
            {
                ReadChangeRequest(request.Change_Request_Index);
            }
        }

        /// <summary>
        /// Accepts only indexes of 1 or more; null requests are left to ValidateDto.
        /// </summary>
        private void ValidateChangeRequestIndex(PJCRSavePriceCostSectionDTO request)
        {
            if (request != null && request.Change_Request_Index < 1)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.ChangeRequest, ErrorDTO.ErrorCode.InvalidChangeRequestIndex,
                    ValidationMessages.InvalidGeneric, "Change Request Index");
            }
        }

        private void ValidatePricingMethod(PJCRSavePriceCostSectionDTO request)
        {
            ValidatePricingMethodType(request);
            ValidatePricingMethodChange(request);
        }

        /// <summary>
        /// The pricing method may only change while no stored detail lines exist. GetDetailsCount
        /// also loads _details here, which later detail lookups depend on.
        /// </summary>
        private void ValidatePricingMethodChange(PJCRSavePriceCostSectionDTO request)
        {
            if (GetDetailsCount(request.Change_Request_Index) > 0 &&
                request.Pricing_Method != _changeRequest.Pricing_Method)
            {
                string fromPricingMethod = "[673I]";
                string toPricingMethod = "[672I]";
                // The two bracketed tokens are swapped depending on the target method, so the
                // message names the "from" and "to" methods in the right order.
                if (request.Pricing_Method == TIMEANDMATERIAL_PRICING)
                {
                    toPricingMethod = "[673I]";
                    fromPricingMethod = "[672I]";
                }

                ReportValidationError(ErrorDTO.ErrorCategory.ChangeRequest, ErrorDTO.ErrorCode.InvalidPricingMethod,
                    ValidationMessages.PricingMethodMismatch, fromPricingMethod, toPricingMethod);
            }
        }

        /// <summary>
        /// Only lump sum (1) and time and material (2) are accepted. Other values are reported, and
        /// later per-line checks that branch on these two values then do nothing for that method.
        /// </summary>
        private void ValidatePricingMethodType(PJCRSavePriceCostSectionDTO request)
        {
            if (request.Pricing_Method != LUMPSUM_PRICING
                && request.Pricing_Method != TIMEANDMATERIAL_PRICING)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.ChangeRequest, ErrorDTO.ErrorCode.InvalidChangeRequestPricingMethod,
                    ValidationMessages.InvalidPricingMethod, request.Pricing_Method);
            }
        }

        /// <summary>
        /// Reads the total record into _total for the caller and reports when it is missing.
        /// </summary>
        private void ValidateTotalExist(PJCRSavePriceCostSectionDTO request)
        {
            ReadTotal(request.Change_Request_Index);
        }
        #endregion

        #region Details validations
        /// <summary>
        /// Deletes are checked before adds and changes, and both use the _details list loaded
        /// during the header checks.
        /// </summary>
        private void ValidateDetails(PJCRSavePriceCostSectionDTO request)
        {
            ValidateDeletedDetails(request);
            ValidateAddedOrChangedDetails(request);
        }

        /// <summary>
        /// For each incoming line, the code runs a metadata check, a concurrency check for existing
        /// lines, a default type, and then lookups in a dependent order. Extra is normalized before
        /// the cost code because the cost-code key uses it, the cost code comes before the
        /// category, and the vendor comes before the commitment so the commitment can override it.
        /// </summary>
        private void ValidateAddedOrChangedDetails(PJCRSavePriceCostSectionDTO request)
        {
            if (request.DetailsChangedAdded != null)
            {
                request.DetailsChangedAdded.ForEach((detail) =>
                {
                    // Fixed properties are always left out of the metadata check. The optional
                    // text fields below are left out only when empty, so blanks are not flagged
                    // while supplied values are still checked.
                    var mdErrors = new List<string>(new string[] { "Change_Request_Index",
                        "Job_Index",
                        "Job",
                        "Type",
                        "SOV_Last_Sent_Status",
                        "Est_Last_Sent_Status",
                        "Sequence" });
                    if (string.IsNullOrEmpty(detail.Unit_Of_Measure))
                    {
                        mdErrors.Add("Unit_Of_Measure");
                    }
                    if (string.IsNullOrEmpty(detail.Equipment_Unit_Of_Measure))
                    {
                        mdErrors.Add("Equipment_Unit_Of_Measure");
                    }
                    if (string.IsNullOrEmpty(detail.Labor_Unit_Of_Measure))
                    {
                        mdErrors.Add("Labor_Unit_Of_Measure");
                    }
                    if (string.IsNullOrEmpty(detail.Material_Unit_Of_Measure))
                    {
                        mdErrors.Add("Material_Unit_Of_Measure");
                    }
                    if (string.IsNullOrEmpty(detail.Other_Unit_Of_Measure))
                    {
                        mdErrors.Add("Other_Unit_Of_Measure");
                    }
                    if (string.IsNullOrEmpty(detail.Overhead_Unit_Of_Measure))
                    {
                        mdErrors.Add("Overhead_Unit_Of_Measure");
                    }
                    if (string.IsNullOrEmpty(detail.Subcontract_Unit_Of_Measure))
                    {
                        mdErrors.Add("Subcontract_Unit_Of_Measure");
                    }
                    if (string.IsNullOrEmpty(detail.Cd_Misc_List))
                    {
                        mdErrors.Add("Cd_Misc_List");
                    }

                    // The DTO is converted to an entity so the metadata rules run against entity
                    // properties; each message becomes a Details error without index or sequence.
                    foreach (var errStr in _metadataValidator.ValidateMetadata(detail.ToEntity(), mdErrors.ToArray()))
                    {
                        ReportValidationError(ErrorDTO.ErrorCategory.Details, ErrorDTO.ErrorCode.None, errStr);
                    }

                    // Only existing lines, with a positive index, are compared with stored rows
                    // for existence and timestamp.
                    if (detail.Change_Request_Detail_Index > 0)
                    {
                        ValidateDetail(detail.Change_Request_Detail_Index, detail.CRDetailDateTimeStamp, ErrorDTO.ErrorType.Updated);
                    }

                    // Changing the DTO means the later type checks, and the caller, see "Amount"
                    // instead of an empty Type.
                    if (string.IsNullOrEmpty(detail.Type))
                    {
                        // set to default if not provided
                        detail.Type = "Amount";
                    }

                    ValidateDetailTypeAndPricingMethod(detail, request.Pricing_Method);
                    ValidateSpecSection(detail);
                    ValidateExtra(detail);
                    ValidateCostCode(detail, request.Pricing_Method);
                    ValidateCategory(detail, request.Pricing_Method);
                    ValidateContractItem(detail, request.Pricing_Method);
                    ValidateVendor(detail);
                    ValidateCommitment(detail);
                    ValidateCommitmentCO(detail);

                });
            }
        }

        /// <summary>
        /// A line fails here when its type text maps to neither an amount nor a subtotal line
        /// (including unknown text, which maps to no value), or when it is a subtotal under lump
        /// sum pricing.
        /// </summary>
        private void ValidateDetailTypeAndPricingMethod(DTODetails detailDTO, short pricingMethod)
        {
            var crDetailItemType = NumberDescriptionHelper.GetValue(NumberDescriptionHelper.ChangeRequestItemType, detailDTO.Type);

            if ((crDetailItemType != AMOUNT_LINE_TYPE && crDetailItemType != SUBTOTAL_LINE_TYPE)
                || (crDetailItemType == SUBTOTAL_LINE_TYPE && pricingMethod == LUMPSUM_PRICING))
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.InvalidLineType,
                    ValidationMessages.InvalidPricingGridLineType, detailDTO.Type);
            }

            // Under time and material a subtotal line may carry only identity and description
            // fields. A copy holding just those fields is built, and any difference that CompareTo
            // reports is treated as extra data on the subtotal line.
            if (crDetailItemType == SUBTOTAL_LINE_TYPE && pricingMethod == TIMEANDMATERIAL_PRICING)
            {
                DTODetails checkDetail =
                        new DTODetails()
                        {
                            CRDetailDateTimeStamp = detailDTO.CRDetailDateTimeStamp,
                            Description = detailDTO.Description,
                            Type = detailDTO.Type,
                            Type_Description = detailDTO.Type_Description,
                            Change_Request_Detail_Index = detailDTO.Change_Request_Detail_Index,
                            Sequence = detailDTO.Sequence
                        };
                if (detailDTO.CompareTo(checkDetail) != 0)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.InvalidSubtotal,
                       ValidationMessages.ChangeRequestInvalidDetailForSubtotal);
                }
            }

            // An amount line may only use the fields of the current pricing method. Time and
            // material rejects the per-bucket lump sum fields, and lump sum rejects the single-set
            // fields; the two tokens swap to match.
            if (crDetailItemType == AMOUNT_LINE_TYPE)
            {
                if (pricingMethod == TIMEANDMATERIAL_PRICING && LumpSumValuesEntered(detailDTO))
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.None,
                        ValidationMessages.ChangeRequestPricingMethodInvalidValues,
                        "[673F]",
                        "[672F]");
                }
                else if (pricingMethod == LUMPSUM_PRICING && TandMValuesEntered(detailDTO))
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.None,
                        ValidationMessages.ChangeRequestPricingMethodInvalidValues,
                        "[672F]",
                        "[673F]");
                }
            }
        }

        /// <summary>
        /// Returns true when any of the six buckets (labor, material, equipment, subcontract,
        /// other, overhead) has a category, a unit of measure, or a non-zero quantity, unit price,
        /// price, unit cost or cost. Used to reject such values under time and material pricing.
        /// </summary>
        private bool LumpSumValuesEntered(DTODetails d)
        {
            if (!string.IsNullOrEmpty(d.Labor_Category) ||
                d.Labor_Quantity != 0 || !string.IsNullOrEmpty(d.Labor_Unit_Of_Measure) ||
                d.Labor_Price_Per_Unit != 0 || d.Labor_Price != 0 ||
                d.Labor_Cost_Per_Unit != 0 || d.Labor_Cost != 0 ||
                !string.IsNullOrEmpty(d.Material_Category) ||
                d.Material_Quantity != 0 || !string.IsNullOrEmpty(d.Material_Unit_Of_Measure) ||
                d.Material_Price_Per_Unit != 0 || d.Material_Price != 0 ||
                d.Material_Cost_Per_Unit != 0 || d.Material_Cost != 0 ||
                !string.IsNullOrEmpty(d.Equipment_Category) ||
                d.Equipment_Quantity != 0 || !string.IsNullOrEmpty(d.Equipment_Unit_Of_Measure) ||
                d.Equipment_Price_Per_Unit != 0 || d.Equipment_Price != 0 ||
                d.Equipment_Cost_Per_Unit != 0 || d.Equipment_Cost != 0 ||
                !string.IsNullOrEmpty(d.Subcontract_Category) ||
                d.Subcontract_Quantity != 0 || !string.IsNullOrEmpty(d.Subcontract_Unit_Of_Measure) ||
                d.Subcontract_PriceUnit != 0 || d.Subcontract_Price != 0 ||
                d.Subcontract_Cost_Per_Unit != 0 || d.Subcontract_Cost != 0 ||
                !string.IsNullOrEmpty(d.Other_Category) ||
                d.Other_Quantity != 0 || !string.IsNullOrEmpty(d.Other_Unit_Of_Measure) ||
                d.Other_Price_Per_Unit != 0 || d.Other_Price != 0 ||
                d.Other_Cost_Per_Unit != 0 || d.Other_Cost != 0 ||
                !string.IsNullOrEmpty(d.Overhead_Category) ||
                d.Overhead_Quantity != 0 || !string.IsNullOrEmpty(d.Overhead_Unit_Of_Measure) ||
                d.Overhead_Price_Per_Unit != 0 || d.Overhead_Price != 0 ||
                d.Overhead_Cost_Per_Unit != 0 || d.Overhead_Cost != 0
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the single category, unit price, price, unit cost or cost is set.
        /// Quantity and unit of measure are not part of this test.
        /// </summary>
        private bool TandMValuesEntered(DTODetails d)
        {
            if (!string.IsNullOrEmpty(d.Category) ||
                d.Unit_Price != 0 || d.Price != 0 ||
                d.Unit_Cost != 0 || d.Cost != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// For each deleted line, checks the index, existence and timestamp, then checks that the
        /// same line is not also being updated.
        /// </summary>
        private void ValidateDeletedDetails(PJCRSavePriceCostSectionDTO request)
        {
            if (request.DetailsDeleted != null)
            {
                request.DetailsDeleted.ForEach((detail) =>
                {
                    ValidateDetail(detail.Change_Request_Detail_Index, detail.CRDetailDateTimeStamp, ErrorDTO.ErrorType.Deleted);
                    ValidateDuplicateDetail(request, detail.Change_Request_Detail_Index);
                });
            }
        }

        /// <summary>
        /// Matches on index alone against the changed and added lines, and records the error
        /// against the updated entry.
        /// </summary>
        private void ValidateDuplicateDetail(PJCRSavePriceCostSectionDTO request, double deletedDetailIndex)
        {
            var duplicate = request.DetailsChangedAdded?.FirstOrDefault(d => d.Change_Request_Detail_Index == deletedDetailIndex);

            if (duplicate != null)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, ErrorDTO.ErrorType.Updated, duplicate.Change_Request_Detail_Index, duplicate.Sequence,
                    ErrorDTO.ErrorCode.DetailSimultaneousDeleteAndUpdate,
                    "Deletion and update of same pricing grid line {0} is not allowed.", deletedDetailIndex);
            }
        }

        /// <summary>
        /// Indexes below 1 are reported here; existence is only looked up for values above 0.
        /// </summary>
        private void ValidateDetailIndex(double detailIndex, ErrorDTO.ErrorType errorType)
        {
            if (detailIndex < 1)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, errorType, detailIndex, 0,
                    ErrorDTO.ErrorCode.InvalidDetailIndex, ValidationMessages.InvalidGeneric, "Change Request Detail Index");
            }
        }

        /// <summary>
        /// Returns null without an error for non-positive indexes, since ValidateDetailIndex
        /// reports them.
        /// </summary>
        private PJChangeRequestDetail ValidateDetailExistence(double detailIndex, ErrorDTO.ErrorType errorType)
        {
            if (!(detailIndex > 0))
            {
                return null;
            }
            return ReadDetail(detailIndex, errorType);
        }

        /// <summary>
        /// This is an optimistic concurrency check: the stored row's DateTimeStamp must match the
        /// client's value. It is skipped when the row was not found.
        /// </summary>
        private void ValidateDetailTimeStamp(PJChangeRequestDetail detail, DateTime detailTimeStamp, ErrorDTO.ErrorType errorType)
        {
            if (detail != null && detail.DateTimeStamp != detailTimeStamp)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, errorType, detail.Change_Request_Detail_Index,
                    detail.Sequence, ErrorDTO.ErrorCode.DetailConcurrencyError,
                    ValidationMessages.CRDConcurrencyError, detail.Change_Request_Detail_Index);
            }
        }

        /// <summary>
        /// Follows the same three steps as ValidateAddOn, but reads from _details, which must
        /// already be loaded by GetDetailsCount.
        /// </summary>
        private void ValidateDetail(double detailIndex, DateTime detailTimeStamp, ErrorDTO.ErrorType errorType)
        {
            ValidateDetailIndex(detailIndex, errorType);
            var addOn = ValidateDetailExistence(detailIndex, errorType);
            ValidateDetailTimeStamp(addOn, detailTimeStamp, errorType);
        }

        /// <summary>
        /// Spec sections are cached by lowercased "job-section" text but looked up by Job_Index. On
        /// success the DTO takes the stored spelling; on failure the error names the job.
        /// </summary>
        private void ValidateSpecSection(DTODetails detailDTO)
        {
            if (!string.IsNullOrEmpty(detailDTO.Spec_Section))
            {
                var strSpecSectionKey = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", _changeRequest.Job,
                     detailDTO.Spec_Section).ToLower();

                PJJobSpecSection specSection = null;
                if (!_specSectionCache.ContainsKey(strSpecSectionKey))
                {
                    specSection = _specSectionRepository.Value.Get(new PJJobSpecSectionKey
                    {
                        JobIndex = _changeRequest.Job_Index,
                        SpecSection = detailDTO.Spec_Section
                    });
                    _specSectionCache.Add(strSpecSectionKey, specSection);
                }
                else
                {
                    specSection = _specSectionCache[strSpecSectionKey];
                }

                if (specSection == null)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.NotValidForJob,
                        ValidationMessages.SpecSectionNotValidForJob, detailDTO.Spec_Section, _changeRequest.Job);
                }
                else
                {
                    detailDTO.Spec_Section = specSection.SpecSection;
                }
            }
        }

        /// <summary>
        /// Looks up the extra for the change request's job through a cache. On success the DTO
        /// takes the stored spelling, so the cost-code lookup that follows uses the normalized
        /// extra.
        /// </summary>
        private void ValidateExtra(DTODetails detailDTO)
        {
            if (!string.IsNullOrEmpty(detailDTO.Extra))
            {
                var strJobExtraKey = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", _changeRequest.Job,
                    detailDTO.Extra).ToLower();

                JCJobExtra jcJobExtra = null;
                if (!_extraCache.ContainsKey(strJobExtraKey))
                {
                    jcJobExtra = _jcExtraRepository.Value.Get(new JCJobExtraKey
                    {
                        Job = _changeRequest.Job,
                        Extra = detailDTO.Extra
                    });
                    _extraCache.Add(strJobExtraKey, jcJobExtra);
                }
                else
                {
                    jcJobExtra = _extraCache[strJobExtraKey];
                }

                if (jcJobExtra == null)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.ExtraNotValid,
                        string.Format(CultureInfo.CurrentCulture, ValidationMessages.ExtraNotValidForJob,
                            detailDTO.Extra, _changeRequest.Job));
                }
                else
                {
                    detailDTO.Extra = jcJobExtra.Extra;
                }
            }
        }

        /// <summary>
        /// After estimates have gone out, a line with costs needs a cost code. Labor cost counts
        /// only under lump sum and the single Cost only under time and material, while the other
        /// bucket costs count under either method. For example, with Estimate_Status 2, lump sum
        /// pricing, Material_Cost 100 and no cost code, CostCodeRequired is reported.
        /// </summary>
        private void ValidateCostCode(DTODetails detailDTO, short pricingMethod)
        {
            // cost code is required if estimates already sent
            if (_changeRequest.Estimate_Status > NOT_ISSUED && string.IsNullOrEmpty(detailDTO.Cost_Code))
            {
                if ((pricingMethod == LUMPSUM_PRICING && detailDTO.Labor_Cost != 0) ||
                    detailDTO.Material_Cost != 0 || detailDTO.Equipment_Cost != 0 ||
                    detailDTO.Subcontract_Cost != 0 || detailDTO.Other_Cost != 0 || detailDTO.Overhead_Cost != 0 ||
                    (pricingMethod == TIMEANDMATERIAL_PRICING && detailDTO.Cost != 0))
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CostCodeRequired,
                        ValidationMessages.EstimatesAlreadySent);
                }
            }

            if (!string.IsNullOrEmpty(detailDTO.Cost_Code))
            {
                // The key includes the extra, so the same cost code under different extras is
                // looked up separately.
                var strJobCostCodeKey = string.Format(CultureInfo.InvariantCulture, "{0}-{1}-{2}", _changeRequest.Job,
                    detailDTO.Extra, detailDTO.Cost_Code).ToLower();

                JCJobCostCode jcJobCostCode = null;
                if (!_costCodeCache.ContainsKey(strJobCostCodeKey))
                {
                    jcJobCostCode = _jcCostCodeRepository.Value.Get(new JCJobCostCodeKey
                    {
                        Job = _changeRequest.Job,
                        Extra = detailDTO.Extra,
                        CostCode = detailDTO.Cost_Code
                    });
                    _costCodeCache.Add(strJobCostCodeKey, jcJobCostCode);
                }
                else
                {
                    jcJobCostCode = _costCodeCache[strJobCostCodeKey];
                }

                // The message mentions the extra only when one was given.
                if (jcJobCostCode == null)
                {
                    if (string.IsNullOrEmpty(detailDTO.Extra))
                    {
                        ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CostCodeNotValid,
                            string.Format(CultureInfo.CurrentCulture, ValidationMessages.CostCodeNotValid,
                                detailDTO.Cost_Code, _changeRequest.Job));
                    }
                    else
                    {
                        ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CostCodeExtraNotValid,
                            string.Format(CultureInfo.CurrentCulture, ValidationMessages.CostCodeExtraNotValid,
                                detailDTO.Cost_Code, _changeRequest.Job, detailDTO.Extra));
                    }
                }
                else
                {
                    // Group cost codes cannot be used on a line. For valid codes, the production
                    // unit description and the stored spelling of the code are copied into the
                    // DTO.
                    if (jcJobCostCode.GroupCostCode)
                    {
                        ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.GroupNotAllowed,
                            string.Format(CultureInfo.CurrentCulture, ValidationMessages.CostCodeGroupNotAllowed,
                                detailDTO.Cost_Code));
                    }
                    else
                    {
                        detailDTO.Production_Unit_Descript = jcJobCostCode.ProductionUnitDesc;
                        detailDTO.Cost_Code = jcJobCostCode.CostCode;
                    }
                }
            }
        }

        /// <summary>
        /// When the company does not use categories, any category on the line is rejected.
        /// Otherwise the rules depend on the pricing method, and other pricing methods get no
        /// category check here.
        /// </summary>
        private void ValidateCategory(DTODetails detailDTO, short pricingMethod)
        {
            if (!GetCategoryUsage())
            {
                ValidateNoCategoryUsage(detailDTO, pricingMethod);
            }
            else if (pricingMethod == TIMEANDMATERIAL_PRICING)
            {
                ValidateCategoryUsageForPricingMethodTimeAndMaterial(detailDTO);
            }
            else if (pricingMethod == LUMPSUM_PRICING)
            {
                ValidateCategoryUsageForPricingMethodLumpSum(detailDTO);
            }
        }

        /// <summary>
        /// Checks every non-empty bucket category against the job, extra and cost code. Any entry
        /// returned by DoesCategoryExist is reported, with wording that depends on whether an extra
        /// was given.
        /// </summary>
        private void ValidateCategoryUsageForPricingMethodLumpSum(DTODetails detailDTO)
        {
            var checkCategories = new string[]{       detailDTO.Labor_Category,
                                                     detailDTO.Material_Category,
                                                     detailDTO.Subcontract_Category,
                                                     detailDTO.Other_Category,
                                                     detailDTO.Equipment_Category,
                                                     detailDTO.Overhead_Category};
            if (checkCategories.Any(category => !string.IsNullOrEmpty(category)))
            {
                foreach (string category in checkCategories.Where(category => !string.IsNullOrEmpty(category)))
                {
                    if (DoesCategoryExist(detailDTO.Extra, detailDTO.Cost_Code, category).Any())
                    {
                        if (string.IsNullOrEmpty(detailDTO.Extra))
                        {
                            ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                                detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CategoryNotValid,
                                ValidationMessages.CategoryComboNotValidNoExtra,
                                category, _changeRequest.Job, detailDTO.Cost_Code);
                        }
                        else
                        {
                            ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                                detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CategoryExtraNotValid,
                                ValidationMessages.CategoryComboNotValid,
                                category, _changeRequest.Job, detailDTO.Extra, detailDTO.Cost_Code);
                        }
                    }
                }
            }

            // After estimates have gone out, each bucket with a positive cost needs a category.
            // For example, Labor_Cost 250 with no Labor_Category reports CategoryRequired, while a
            // zero or negative cost does not.
            if (_changeRequest.Estimate_Status > NOT_ISSUED)
            {
                if (string.IsNullOrEmpty(detailDTO.Labor_Category) && detailDTO.Labor_Cost > 0)
                {
                    string laborStr = "[535I]";
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CategoryRequired,
                        ValidationMessages.LumpSumCategoryRequired, laborStr);
                }

                if (string.IsNullOrEmpty(detailDTO.Material_Category) && detailDTO.Material_Cost > 0)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CategoryRequired,
                        ValidationMessages.LumpSumCategoryRequired, "Material");
                }

                if (string.IsNullOrEmpty(detailDTO.Equipment_Category) && detailDTO.Equipment_Cost > 0)
                {
                    string equipmentStr = "[69I]";
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CategoryRequired,
                        ValidationMessages.LumpSumCategoryRequired, equipmentStr);
                }

                if (string.IsNullOrEmpty(detailDTO.Subcontract_Category) && detailDTO.Subcontract_Cost > 0)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CategoryRequired,
                        ValidationMessages.LumpSumCategoryRequired, "Subcontract");
                }

                if (string.IsNullOrEmpty(detailDTO.Other_Category) && detailDTO.Other_Cost > 0)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CategoryRequired,
                        ValidationMessages.LumpSumCategoryRequired, "Other");
                }

                if (string.IsNullOrEmpty(detailDTO.Overhead_Category) && detailDTO.Overhead_Cost > 0)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CategoryRequired,
                        ValidationMessages.LumpSumCategoryRequired, "Overhead");
                }
            }
        }

        /// <summary>
        /// Under time and material, a given category needs a cost code and is checked against the
        /// job, extra and cost code. Without a category, one is required only after estimates have
        /// gone out and when Cost is above 0.
        /// </summary>
        private void ValidateCategoryUsageForPricingMethodTimeAndMaterial(DTODetails detailDTO)
        {
            if (!string.IsNullOrEmpty(detailDTO.Category))
            {
                if (string.IsNullOrEmpty(detailDTO.Cost_Code))
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.MissingRelatedCostCode,
                        ValidationMessages.CategoryRequiresCostCode, detailDTO.Category);
                }

                if (DoesCategoryExist(detailDTO.Extra, detailDTO.Cost_Code, detailDTO.Category).Any())
                {
                    if (string.IsNullOrEmpty(detailDTO.Extra))
                    {
                        ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CategoryNotValid,
                            ValidationMessages.CategoryComboNotValidNoExtra,
                            detailDTO.Category, _changeRequest.Job, detailDTO.Cost_Code);
                    }
                    else
                    {
                        ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.CategoryExtraNotValid,
                            ValidationMessages.CategoryComboNotValid,
                            detailDTO.Category, _changeRequest.Job, detailDTO.Extra, detailDTO.Cost_Code);
                    }
                }
            }
            else
            {
                // category is required only if estimates have been issued
                if (_changeRequest.Estimate_Status > NOT_ISSUED &&
                    detailDTO.Cost > 0)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.Required,
                        ValidationMessages.CategoryRequired);
                }
            }
        }
        /// <summary>
        /// Reports one NotAllowed error when any category is present for the current pricing
        /// method: the six bucket categories for lump sum, or the single category for time and
        /// material.
        /// </summary>
        private void ValidateNoCategoryUsage(DTODetails detailDTO, short pricingMethod)
        {
            bool shouldntHaveCategory = false;
            if (pricingMethod == LUMPSUM_PRICING)
            {
                shouldntHaveCategory = (new string[]{detailDTO.Labor_Category,
                                                     detailDTO.Material_Category,
                                                     detailDTO.Subcontract_Category,
                                                     detailDTO.Other_Category,
                                                     detailDTO.Equipment_Category,
                                                     detailDTO.Overhead_Category })
                                       .Any(x => !string.IsNullOrEmpty(x));
            }
            else if (pricingMethod == TIMEANDMATERIAL_PRICING)
            {
                if (!string.IsNullOrEmpty(detailDTO.Category))
                {
                    shouldntHaveCategory = true;
                }
            }
            if (shouldntHaveCategory)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.NotAllowed,
                    ValidationMessages.ShouldNotUseCategories, _changeRequest.Job);
            }
        }

        /// <summary>
        /// Reads the cost-control settings record with key 0 once per validator and compares its
        /// Category_Usage with WITH_CATEGORIES.
        /// </summary>
        private bool GetCategoryUsage()
        {
            if (!_categoryUsage.HasValue)
            {
                _categoryUsage = _jcCostControlSettingsRepository.Get(0).Category_Usage ==
                                     WITH_CATEGORIES;
            }
            return _categoryUsage.Value;
        }

        /// <summary>
        /// Returns the sequence produced by the category validator for this combination, cached by
        /// a lowercased key. For job "J1", no extra, cost code "100" and category "L", the key is
        /// "j1--100-l" because a null extra formats as empty. Callers treat any element in the
        /// result as a failure.
        /// </summary>
        private IEnumerable<string> DoesCategoryExist(string extra, string costCode, string category)
        {
            var strCategoryKey = string.Format(CultureInfo.InvariantCulture, "{0}-{1}-{2}-{3}", _changeRequest.Job,
                    extra, costCode, category).ToLower();

            if (!_categoryCache.ContainsKey(strCategoryKey))
            {
                var result = _categoryValidator.Exists(_changeRequest.Job, extra, costCode, category);
                _categoryCache.Add(strCategoryKey, result);
            }

            return _categoryCache[strCategoryKey];
        }

        /// <summary>
        /// This is a second pass over the incoming lines. It runs after ValidateDetails, so it sees
        /// the Vendor_Contact_ID values that ValidateVendor filled in.
        /// </summary>
        private void ValidateDocumentContacts(PJCRSavePriceCostSectionDTO request)
        {
            if (request.DetailsChangedAdded != null)
            {
                request.DetailsChangedAdded.ForEach((detail) =>
                {
                    ValidateDocumentContacts(detail);
                });
            }
        }

        /// <summary>
        /// Checks the vendor contact and the misc contact of the line the same way.
        /// </summary>
        private void ValidateDocumentContacts(DTODetails detailDTO)
        {
            ValidateContact(detailDTO.Vendor_Contact_ID, detailDTO);
            ValidateContact(detailDTO.Cd_Misc_Contact_ID, detailDTO);
        }

        /// <summary>
        /// Each contact ID is checked for GUID format first; existence and group checks run only
        /// for IDs that parse.
        /// </summary>
        private void ValidateContact(string contact, DTODetails detailDTO)
        {
            if (!string.IsNullOrEmpty(contact) && ValidateContactDataType(contact, detailDTO))
            {
                this.ValidateContactForExistence(contact, detailDTO);
                this.ValidateContactType(contact, detailDTO);
            }
        }
        /// <summary>
        /// The error has the default category but keeps the line's index and sequence.
        /// </summary>
        private void ValidateContactForExistence(string contact, DTODetails detailDTO)
        {
            if (!IsContactExist(contact))
            {
                ReportValidationError(default(ErrorDTO.ErrorCategory), GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.ContactNotFound,
                    ValidationMessages.ContactNotFound, contact);
            }
        }

        /// <summary>
        /// Uses Guid.TryParse, so any GUID text format it accepts passes; the parsed value itself
        /// is not used.
        /// </summary>
        private bool ValidateContactDataType(string contact, DTODetails detailDTO)
        {
            Guid g;
            var argIsCorrectDataType = Guid.TryParse(contact, out g);
            if (!argIsCorrectDataType)
            {
                ReportValidationError(default(ErrorDTO.ErrorCategory), GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.InvalidContactDataType,
                    ValidationMessages.InvalidGeneric, "Contact ID");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The full contact is read again to check its type. A missing contact returns quietly
        /// because the existence check already reported it. Contacts whose Type is 3 (GROUP) are
        /// rejected.
        /// </summary>
        private void ValidateContactType(string contact, DTODetails detailDTO)
        {
            const int GROUP = 3;
            var abContact = _abContactRepository.Get(new ABContactKey { Contact_ID = contact });
            if (abContact == null)
            {
                return;
            }
            if (abContact.Type == GROUP)
            {
                ReportValidationError(default(ErrorDTO.ErrorCategory), GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.InvalidContactDataType,
                    ValidationMessages.GroupContactNotAllowed, contact);
            }
        }
        /// <summary>
        /// The ID is uppercased with the invariant culture, both for the cache key and for the
        /// Exists call, so differently cased IDs share one lookup.
        /// </summary>
        private bool IsContactExist(string contact)
        {
            var strKey = contact.ToUpper(CultureInfo.InvariantCulture);
            if (!_contactCache.ContainsKey(strKey))
            {
                var result = this._abContactRepository.Exists(strKey);
                _contactCache.Add(strKey, result);
            }

            return _contactCache[strKey];
        }

        /// <summary>
        /// If only the contact is given, the vendor is taken from it, and it stays null without an
        /// error when none matches. If a vendor code is given, it must exist, and an empty contact
        /// ID is filled from the vendor's ABCompanyID.
        /// </summary>
        private void ValidateVendor(DTODetails detailDTO)
        {
            if (string.IsNullOrEmpty(detailDTO.Vendor_Contact_ID) &&
                string.IsNullOrEmpty(detailDTO.Vendor))
            {
                // nothing to validate
                return;
            }

            if (string.IsNullOrEmpty(detailDTO.Vendor))
            {
                var abContactVendor = _apVendorRepository.Value.GetVendorFromABContact(detailDTO.Vendor_Contact_ID);
                detailDTO.Vendor = abContactVendor?.Vendor;
            }
            else
            {
                var vendor = _apVendorRepository.Value.Get(detailDTO.Vendor);
                if (vendor == null)
                {
                    // This error carries no index or sequence, unlike most line errors.
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, ErrorDTO.ErrorCode.None,
                        ValidationMessages.InvalidApVendor, detailDTO.Vendor);
                }

                if (string.IsNullOrEmpty(detailDTO.Vendor_Contact_ID))
                {
                    detailDTO.Vendor_Contact_ID = vendor?.ABCompanyID;
                }
            }
        }

        /// <summary>
        /// The link to a contract is checked first. The other three checks run only when both
        /// contract and contract item are given, and all of them share the cached item list of the
        /// contract.
        /// </summary>
        private void ValidateContractItem(DTODetails detailDTO, short pricingMethod)
        {
            ValidateContractItemLinkedToContract(detailDTO);
            ValidateContractItemLinkedToJob(detailDTO);
            ValidateContractItemBillingType(detailDTO, pricingMethod);
            ValidateContractItemForPriceAmount(detailDTO);
        }

        /// <summary>
        /// Under lump sum pricing, the error is raised when any item returned for the contract, not
        /// only the named item, has unit-price billing.
        /// </summary>
        private void ValidateContractItemBillingType(DTODetails detailDTO, short pricingMethod)
        {
            if (!string.IsNullOrEmpty(detailDTO.Contract_Item) && !string.IsNullOrEmpty(detailDTO.Contract))
            {
                var contractItems = GetContractItems(detailDTO);
                if (pricingMethod == LUMPSUM_PRICING)
                {
                    if (contractItems.Any(ci => ci.BillingType == UNIT_PRICE_BILLING))
                    {
                        ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index, detailDTO.Sequence,
                            ErrorDTO.ErrorCode.InvalidBillingType, ValidationMessages.ContractItemIncorrectBillingType,
                            detailDTO.Contract_Item, this._changeRequest.Number);
                    }
                }
            }
        }

        /// <summary>
        /// The named item is matched without regard to case and must belong to the change request's
        /// job; on success the DTO takes its stored spelling. A matched item whose status is not
        /// approved (3) is reported separately.
        /// </summary>
        private void ValidateContractItemLinkedToJob(DTODetails detailDTO)
        {
            if (!string.IsNullOrEmpty(detailDTO.Contract_Item) && !string.IsNullOrEmpty(detailDTO.Contract))
            {
                var contractItem = GetContractItems(detailDTO)
                                   .FirstOrDefault(ci => string.Compare(ci.ContractItem, detailDTO.Contract_Item, true) == 0);

                if (contractItem == null || contractItem.Job != this._changeRequest.Job)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence,
                        ErrorDTO.ErrorCode.JobDoesNotMatch, ValidationMessages.ContractItemNotLinkedToJob,
                        detailDTO.Contract_Item, this._changeRequest.Job);
                }
                else
                {
                    detailDTO.Contract_Item = contractItem.ContractItem;
                }

                if (contractItem != null && contractItem.Status != CONTRACT_ITEM_APPROVED)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence,
                        ErrorDTO.ErrorCode.None, ValidationMessages.ContractItemNotApproved,
                        contractItem.ContractItem);
                }
            }
        }

        /// <summary>
        /// A contract item needs a contract on the line, and it must be one of the items returned
        /// for that contract, matched without regard to case.
        /// </summary>
        private void ValidateContractItemLinkedToContract(DTODetails detailDTO)
        {
            if (!string.IsNullOrEmpty(detailDTO.Contract_Item))
            {
                if (string.IsNullOrEmpty(detailDTO.Contract))
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.NoAssociatedContract,
                        ValidationMessages.ChangeRequestNotLinkedToContract, this._changeRequest.Number);
                }
                else
                {
                    if (GetContractItems(detailDTO).FirstOrDefault(ci => string.Compare(ci.ContractItem, detailDTO.Contract_Item, true) == 0) == null)
                    {
                        ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                            detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.ContractItemNotFound,
                            ValidationMessages.GenericNotExist, "[303F] [304]", detailDTO.Contract_Item);
                    }
                }
            }
        }

        /// <summary>
        /// For unit-price items under time and material, a non-zero unit price must equal the
        /// item's price, and a non-zero Price must equal the rounded unit price times quantity. For
        /// example, with unit price 12.5 and quantity 3 the expected price is 37.5, so Price 40 is
        /// reported and Price 0 is not checked.
        /// </summary>
        private void ValidateContractItemForPriceAmount(DTODetails detailDTO)
        {
            if (!string.IsNullOrEmpty(detailDTO.Contract_Item) && !string.IsNullOrEmpty(detailDTO.Contract))
            {
                var contractItem = GetContractItems(detailDTO)
                                   .FirstOrDefault(ci => string.Compare(ci.ContractItem, detailDTO.Contract_Item, true) == 0);

                if (contractItem?.BillingType == UNIT_PRICE_BILLING)
                {
                    // Uses the stored pricing method of the change request, not the one in the
                    // request.
                    if (_changeRequest.Pricing_Method == TIMEANDMATERIAL_PRICING)
                    {
                        // check unit price and amount
                        if (detailDTO.Unit_Price != 0 && detailDTO.Unit_Price != contractItem.UnitPrice)
                        {
                            ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                                detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.InvalidUnitPrice,
                                ValidationMessages.ChangeRequestCIUnitPriceInvalid, contractItem.UnitPrice);
                        }
                        var expectedAmount = AcctgMath.Round(contractItem.UnitPrice * detailDTO.Quantity, DECIMALS);
                        if (detailDTO.Price != 0 && detailDTO.Price != expectedAmount)
                        {
                            ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                                detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.InvalidPriceAmount,
                                ValidationMessages.ChangeRequestCIUnitPriceAmtInvalid, detailDTO.Price, detailDTO.Quantity, contractItem.UnitPrice);
                        }
                    }
                }
            }

            var checkStatuses = new List<short>();
            checkStatuses.Add(APPROVED);
            checkStatuses.Add(APPROVED_NOT_RELEASED);
            checkStatuses.Add(APPROVED_RELEASED);

            // A price amount means a non-zero Price under time and material, or any non-zero
            // bucket price otherwise.
            bool hasPriceAmount = false;
            if (_changeRequest.Pricing_Method == TIMEANDMATERIAL_PRICING)
            {
                hasPriceAmount = (detailDTO.Price != 0);
            }
            else
            {
                hasPriceAmount = (detailDTO.Labor_Price != 0 ||
                                    detailDTO.Material_Price != 0 || detailDTO.Equipment_Price != 0 ||
                                    detailDTO.Subcontract_Price != 0 || detailDTO.Other_Price != 0 ||
                                    detailDTO.Overhead_Price != 0);
            }
            // contract item is required if CR is approved and there is a price amount
            if ((checkStatuses.Contains(_changeRequest.Status)) && hasPriceAmount && string.IsNullOrEmpty(detailDTO.Contract_Item))
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.MissingContractItem,
                    ValidationMessages.ChangeRequestMissingContractItem);
            }
        }

        /// <summary>
        /// Loads all items of a contract once per lowercased contract name. Callers must ensure
        /// Contract is non-empty. If the repository throws, the error is reported once and an empty
        /// list is cached, so later lines on the same contract neither retry nor report again.
        /// </summary>
        private IEnumerable<CNContractItem> GetContractItems(DTODetails detailDTO)
        {
            string contractKey = detailDTO.Contract.ToLower();
            if (!_contractItemCache.ContainsKey(contractKey))
            {
                IEnumerable<CNContractItem> results = null;
                try
                {
                    results = _contractItemRepository.GetAllContractItems(detailDTO.Contract);
                }
                catch (Exception e)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence, ErrorDTO.ErrorCode.ContractItemNotFound,
                        ValidationMessages.ContractItemNotFound, detailDTO.Contract_Item, detailDTO.Contract, e.Message);
                }
                _contractItemCache.Add(contractKey, results ?? Enumerable.Empty<CNContractItem>());
            }

            return _contractItemCache[contractKey];
        }

        /// <summary>
        /// An unknown commitment is reported without index or sequence. A commitment whose vendor
        /// differs from the line's vendor, compared without regard to case, is rejected. Otherwise
        /// the line takes the commitment's vendor, and ValidateVendor runs again to check it and
        /// fill an empty contact ID.
        /// </summary>
        private void ValidateCommitment(DTODetails detailDTO)
        {
            if (string.IsNullOrEmpty(detailDTO.Commitment))
            {
                return;
            }

            var commitment = GetCommitment(detailDTO);
            if (commitment == null)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, ErrorDTO.ErrorCode.NotFound,
                    ValidationMessages.CommitmentDoesNotExist, detailDTO.Commitment);
                return;
            }

            if (!string.IsNullOrEmpty(detailDTO.Vendor) && !commitment.Vendor.Equals(detailDTO.Vendor, StringComparison.InvariantCultureIgnoreCase))
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index, detailDTO.Sequence,
                    ErrorDTO.ErrorCode.VendorNotAssociated, ValidationMessages.CommitmentNotAssociatedWithVendor,
                    detailDTO.Commitment, detailDTO.Vendor);
                return;
            }
            detailDTO.Vendor = commitment.Vendor;
            ValidateVendor(detailDTO);
        }

        /// <summary>
        /// A zero change order index means none was given. Otherwise a commitment must be named,
        /// the change order must exist, and its commitment must match the line's, compared without
        /// regard to case.
        /// </summary>
        private void ValidateCommitmentCO(DTODetails detailDTO)
        {
            if (Math.Abs(detailDTO.Commitment_CO_Index) == 0)
            {
                return;
            }

            if (string.IsNullOrEmpty(detailDTO.Commitment))
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index, detailDTO.Sequence,
                    ErrorDTO.ErrorCode.CommitmentRequired, ValidationMessages.CommitmentNotProvidedForCO,
                    detailDTO.Commitment, detailDTO.Commitment_CO_Index);
                return;
            }

            var commitmentCO = GetCommitmentByCCOIndex(detailDTO.Commitment_CO_Index);

            if (commitmentCO == null)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, ErrorDTO.ErrorCode.NotFound,
                    ValidationMessages.CommitmentNotFoundForCommitmentChangeOrder, detailDTO.Commitment_CO_Index);
                return;
            }

            if (!commitmentCO.CommitmentCOItem.Commitment.Equals(detailDTO.Commitment, StringComparison.InvariantCultureIgnoreCase))
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                    detailDTO.Change_Request_Detail_Index, detailDTO.Sequence,
                    ErrorDTO.ErrorCode.CommitmentNotAssociated, ValidationMessages.CommitmentNotAssociatedWithCO,
                    detailDTO.Commitment_CO_Index, detailDTO.Commitment);
            }
        }

        /// <summary>
        /// If the repository throws, the error is reported and null is cached, so
        /// ValidateCommitment also reports the commitment as missing. A found commitment's stored
        /// spelling is copied into the DTO.
        /// </summary>
        private JCMCommitment GetCommitment(DTODetails detailDTO)
        {
            var strCommitmentKey = detailDTO.Commitment.ToLower();
            JCMCommitment result = null;
            if (!_jcCommitmentCache.ContainsKey(strCommitmentKey))
            {
                try
                {
                    result = _jcCommitmentRepository.Get(new JCMCommitmentKey
                    {
                        Commitment = detailDTO.Commitment
                    });
                }
                catch (Exception e)
                {
                    ReportValidationError(ErrorDTO.ErrorCategory.Details, GetErrorType(detailDTO),
                        detailDTO.Change_Request_Detail_Index, detailDTO.Sequence,
                        ErrorDTO.ErrorCode.NotFound, ValidationMessages.CommitmentNotFound,
                        detailDTO.Commitment, e.Message);
                }
                _jcCommitmentCache.Add(strCommitmentKey, result);
            }
            else
            {
                result = _jcCommitmentCache[strCommitmentKey];
            }
            if (result != null)
            {
                detailDTO.Commitment = result.Commitment;
            }

            return result;
        }
        /// <summary>
        /// Only lookups that found something are cached, so a missing index is fetched again each
        /// time it appears.
        /// </summary>
        private PJDCommitmentChangeOrderItemFullDTO GetCommitmentByCCOIndex(double ccoIndex)
        {
            if (!_pjCommitmentCOCache.ContainsKey(ccoIndex))
            {
                var result = _pjCommitmentService.GetByCCOIndex(ccoIndex);
                if (result == null)
                {
                    return null;
                }
                _pjCommitmentCOCache.Add(ccoIndex, result);
            }
            return _pjCommitmentCOCache[ccoIndex];
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Reads the change request through GetWithLock and reports when nothing is found, which
        /// makes ValidateBaseRequest fail.
        /// </summary>
        private void ReadChangeRequest(double crIndex)
        {
            _changeRequest = _pjChangeRequestRepository.GetWithLock(new PJChangeRequestKey { Change_Request_Index = crIndex });
            if (_changeRequest == null)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.ChangeRequest, ErrorDTO.ErrorCode.NotFoundWithIndex,
                    ValidationMessages.ChangeRequestNotFound, crIndex);
            }
        }

        /// <summary>
        /// Searches the add-ons loaded by ValidateAddOns, so only add-ons of this change request
        /// can match.
        /// </summary>
        private PJDAddOn ReadAddOn(double addOnIndex, ErrorDTO.ErrorType errorType)
        {
            var addOn = _addOns.FirstOrDefault(a => a.Addon_Index == addOnIndex);
            if (addOn == null)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.AddOn, errorType, addOnIndex, 0,
                    ErrorDTO.ErrorCode.AddOnNotFound, ValidationMessages.GenericNotFound, "AddOn", addOnIndex);
            }
            return addOn;
        }

        /// <summary>
        /// Searches _details, which must already be loaded, so only lines of this change request
        /// can match.
        /// </summary>
        private PJChangeRequestDetail ReadDetail(double detailIndex, ErrorDTO.ErrorType errorType)
        {
            var detail = _details.FirstOrDefault(d => d.Change_Request_Detail_Index == detailIndex);
            if (detail == null)
            {
                ReportValidationError(ErrorDTO.ErrorCategory.Details, errorType, detailIndex, 0,
                    ErrorDTO.ErrorCode.DetailNotFound, ValidationMessages.ChangeRequestDetailNotFound, detailIndex);
            }
            return detail;
        }

        /// <summary>
        /// Loads the stored lines on first use and counts them. This is the call that fills
        /// _details before any detail lookup.
        /// </summary>
        private int GetDetailsCount(double crIndex)
        {
            if (_details == null)
            {
                ReadDetails(crIndex);
            }
            return _details.Count();
        }

        private void ReadDetails(double crIndex)
        {
            _details = _pjChangeRequestDetailRepository.GetByChangeRequestIndex(crIndex)
                .OrderBy(d => d.Sequence).ToList();
        }

        /// <summary>
        /// Reads the total by change request index into _total and reports when it is missing.
        /// </summary>
        private void ReadTotal(double crIndex)
        {
            _total = _pjChangeRequestTotalRepository.Get(new PJChangeRequestTotalKey
            {
                Change_Request_Index = crIndex
            });

            if (_total == null)
            {
                ReportValidationError(default(ErrorDTO.ErrorCategory), ErrorDTO.ErrorCode.TotalNotFound,
                    ValidationMessages.ChangeRequestTotalNotFound, crIndex);
            }
        }

        /// <summary>
        /// Reports a null request using the type name of T in the message.
        /// </summary>
        private void ValidateDto<T>(T request)
        {
            if (request == null)
            {
                ReportValidationError(default(ErrorDTO.ErrorCategory), ErrorDTO.ErrorCode.Null,
                    ValidationMessages.NullInvalid, typeof(T).Name);
            }
        }

        /// <summary>
        /// Formats the message with the invariant culture, applies custom descriptions through the
        /// service, and stores the error code as the enum name. This form records no type, index or
        /// sequence.
        /// </summary>
        private void ReportValidationError(ErrorDTO.ErrorCategory category, ErrorDTO.ErrorCode errorCode, string format, params object[] args)
        {
            var message = (string.Format(CultureInfo.InvariantCulture, format, args))
                .ApplyCustomDescriptions(this._customDescriptionService);
            var errorDTO = new ErrorDTO
            {
                Category = category,
                Code = errorCode.ToString(),
                Message = message
            };
            _errors.Add(errorDTO);
        }

        /// <summary>
        /// Does the same as the shorter form, but also records whether the item was added, updated
        /// or deleted, plus its index and sequence, so the caller can point at the line.
        /// </summary>
        private void ReportValidationError(ErrorDTO.ErrorCategory category, ErrorDTO.ErrorType errorType,
            double index, double sequence, ErrorDTO.ErrorCode errorCode, string format, params object[] args)
        {
            var message = (string.Format(CultureInfo.InvariantCulture, format, args))
                .ApplyCustomDescriptions(this._customDescriptionService);
            var errorDTO = new ErrorDTO
            {
                Category = category,
                Type = errorType,
                Index = index,
                Sequence = sequence,
                Code = errorCode.ToString(),
                Message = message
            };
            _errors.Add(errorDTO);
        }

        /// <summary>
        /// Lines with a positive index exist already and count as updated; all others count as
        /// added.
        /// </summary>
        private static ErrorDTO.ErrorType GetErrorType(DTODetails detailDTO)
        {
            return detailDTO.Change_Request_Detail_Index > 0 ? ErrorDTO.ErrorType.Updated : ErrorDTO.ErrorType.Added;
        }
        #endregion
    }
}
