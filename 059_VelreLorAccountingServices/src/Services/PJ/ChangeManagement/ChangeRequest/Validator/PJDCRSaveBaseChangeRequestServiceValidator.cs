/*
 * Checks a request to save a base change request and collects every problem it finds as error
 * objects rather than stopping at the first one. ValidateSaveBaseChangeRequest runs metadata
 * checks on the entity built from the request. It then looks the job up in both the PJ and JC job
 * stores and passes those two results to the later checks for status, change-request number,
 * contract, contract item, extra and spec section. Several checks write the stored spelling of a
 * code back onto the request, and later checks read those rewritten values, so the order of the
 * calls matters.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.PJ.Validator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using static VelreLor.AccountingCore.DTO.ErrorDTO;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{
    /// <summary>
    /// PJDCRSave Base Change Request service validator.
    /// </summary>
    public class PJDCRSaveBaseChangeRequestServiceValidator : PJValidatorBase<PJChangeRequest, PJChangeRequestKey>, IPJDCRSaveBaseChangeRequestServiceValidator
    {
        /// <summary>
        /// Used for errors with no dedicated code; the literal 0 converts to the enum, and the text
        /// stored in Code is whatever ErrorCode.ToString gives for that value.
        /// </summary>
        private const ErrorCode UnspecifiedErrorCode = 0;
        /// <summary>
        /// The closed status is 3 in the JC job record and 4 in the PJ job record, and each is
        /// compared only against its own store.
        /// </summary>
        private const short JCJobClosedStatus = 3;
        private const short PJJobClosedStatus = 4;
        /// <summary>
        /// A JC job with this Billing_Method gets an error whenever a contract is given.
        /// </summary>
        private const short QuickBillBillingMethod = 1;
        /// <summary>
        /// A contract item with this BillingType is rejected.
        /// </summary>
        private const short EJCBillingType = 3;
        /// <summary>
        /// A contract item passes only when its Status equals this value.
        /// </summary>
        private const short ApprovedItemStatus = 3;
        /// <summary>
        /// The JC job's Extras setting must equal this value before an extra is accepted.
        /// </summary>
        private const short TrackExtrasSetting = 2;
        /// <summary>
        /// A contact of this Type is rejected in every contact field.
        /// </summary>
        private const short GroupContactType = 3;

        /// <summary>
        /// Held directly rather than lazily and also passed to the base class, so it exists as soon
        /// as the validator is built.
        /// </summary>
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        /// <summary>
        /// Lazy wrappers mean each repository is created on first Value access only, so checks that
        /// return early never build theirs.
        /// </summary>
        private readonly Lazy<IJCMJobRepository> _jcmJobRepository;
        private readonly Lazy<IPJJobRepository> _pjJobRepository;
        private readonly Lazy<IABContactRepository> _aBContactRepository;
        private readonly Lazy<ICNContractRepository> _contractRepository;
        private readonly Lazy<ICNContractItemRepository> _contractItemRepository;
        private readonly Lazy<IJCJobExtraRepository> _extraRepository;
        private readonly Lazy<IPJJobSpecSectionRepository> _specSectionRepository;
        /// <summary>
        /// ReportValidationError appends here and ValidateSaveBaseChangeRequest returns this same
        /// collection; nothing in this class clears it, so errors stay in it across calls on one
        /// instance.
        /// </summary>
        private ICollection<ErrorDTO> _errors = new List<ErrorDTO>();

        /// <summary>
        /// Initializes a new instance of the <see cref="PJDCRSaveBaseChangeRequestServiceValidator"/> class.
        /// </summary>
        /// <param name="customDescriptionService">Custom description service.</param>
        /// <param name="jcmJobRepository">JCMJob repository.</param>
        /// <param name="pjJobRepository">PJJob repository.</param>
        /// <param name="pjChangeRequestRepository">PJChangeRequest repository.</param>
        /// <param name="aBContactRepository">ABContact repository.</param>
        /// <param name="contractRepository">Contract repository.</param>
        /// <param name="contractItemRepository">Contract item repository.</param>
        /// <param name="extraRepository">Extra repository.</param>
        /// <param name="specSectionRepository">Spec section repository.</param>
        /// <param name="metadataValidator">IMetadataValidator instance</param>
        public PJDCRSaveBaseChangeRequestServiceValidator(
            ICustomDescriptionService customDescriptionService,
            Lazy<IJCMJobRepository> jcmJobRepository,
            Lazy<IPJJobRepository> pjJobRepository,
            IPJChangeRequestRepository pjChangeRequestRepository,
            Lazy<IABContactRepository> aBContactRepository,
            Lazy<ICNContractRepository> contractRepository,
            Lazy<ICNContractItemRepository> contractItemRepository,
            Lazy<IJCJobExtraRepository> extraRepository,
            Lazy<IPJJobSpecSectionRepository> specSectionRepository,
            IMetadataValidator metadataValidator)
            : base(pjChangeRequestRepository, customDescriptionService, metadataValidator)
        {
            // Each dependency is null-checked, but none of the Lazy values is resolved here.
            _jcmJobRepository = jcmJobRepository ?? throw new ArgumentNullException(nameof(jcmJobRepository));
            _pjJobRepository = pjJobRepository ?? throw new ArgumentNullException(nameof(pjJobRepository));
            _pjChangeRequestRepository = pjChangeRequestRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestRepository));
            _aBContactRepository = aBContactRepository ?? throw new ArgumentNullException(nameof(aBContactRepository));
            _contractRepository = contractRepository ?? throw new ArgumentNullException(nameof(contractRepository));
            _contractItemRepository = contractItemRepository ?? throw new ArgumentNullException(nameof(contractItemRepository));
            _extraRepository = extraRepository ?? throw new ArgumentNullException(nameof(extraRepository));
            _specSectionRepository = specSectionRepository ?? throw new ArgumentNullException(nameof(specSectionRepository));
        }

        /// <summary>
        /// Validates the provided data for PJ Change Request Save Base.
        /// </summary>
        /// <param name="request">The request data.</param>
        /// <returns>A list of errors.</returns>
        public IEnumerable<ErrorDTO> ValidateSaveBaseChangeRequest(PJDBaseChangeRequestDTO request)
        {
            // A null request throws instead of being reported through the error list.
            if (request is null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // Step 0 - Metadata validation
            var changeRequestEntity = request.ToEntity();
            // ValidateMetadata skips these properties; Pricing_Method is left out here because it
            // is checked against its custom list further down.
            Collection<string> propertiesToIgnore = new Collection<string>
            {
                nameof(PJChangeRequest.Change_Request_Index),
                nameof(PJChangeRequest.Type),
                nameof(PJChangeRequest.Status),
                nameof(PJChangeRequest.Prelink_Status),
                nameof(PJChangeRequest.Actual_Revenue_Status),
                nameof(PJChangeRequest.Preapproved_Rev_Status),
                nameof(PJChangeRequest.Pricing_Method),
                nameof(PJChangeRequest.Job_Index),
                nameof(PJChangeRequest.Change_Order_Index),
                nameof(PJChangeRequest.Sequence),
                nameof(PJChangeRequest.Estimate_Status),
                nameof(PJChangeRequest.Status),
            };
            // Each of these four optional codes is checked by metadata only when supplied; an
            // empty Urgency is skipped, while "High" would still be validated.
            if (string.IsNullOrEmpty(changeRequestEntity.Source_Type))
            {
                propertiesToIgnore.Add(nameof(PJChangeRequest.Source_Type));
            }

            if (string.IsNullOrEmpty(changeRequestEntity.Urgency))
            {
                propertiesToIgnore.Add(nameof(PJChangeRequest.Urgency));
            }

            if (string.IsNullOrEmpty(changeRequestEntity.Reason))
            {
                propertiesToIgnore.Add(nameof(PJChangeRequest.Reason));
            }

            if (string.IsNullOrEmpty(changeRequestEntity.Cr_Misc_List))
            {
                propertiesToIgnore.Add(nameof(PJChangeRequest.Cr_Misc_List));
            }

            // Metadata checks run before any repository lookup, on the entity form of the request.
            ValidateMetadata(changeRequestEntity, propertiesToIgnore.ToArray());

            // Both stay null when the job number is missing or not found, and the later
            // null-conditional tests then skip the checks that depend on them.
            PJJob pjJob = null;
            JCMJob jcJobSettings = null;
            if (string.IsNullOrEmpty(request.JobNumber))
            {
                // With no job number, the status, change-management, number and spec section
                // checks are all skipped because both lookups stay null.
                ReportValidationErrorWithCustomDescriptions(ErrorCode.RequiredField, ValidationMessages.InvalidGeneric, "Job");
            }
            else
            {
                // The same number is looked up in both stores because a valid job must exist in
                // each.
                pjJob = _pjJobRepository.Value.GetPJJob(request.JobNumber);
                jcJobSettings = _jcmJobRepository.Value.Get(new JCMJobKey { Job = request.JobNumber });

                // Validate Job existence - search both Job from PJJob and JCMJob table
                if (pjJob == null && jcJobSettings == null)
                {
                    // Found in neither store: reported as not existing, and no dual-job error is
                    // added.
                    ReportValidationError(UnspecifiedErrorCode, string.Format(CultureInfo.CurrentCulture, ValidationMessages.GenericNotExist, "Job", request.JobNumber));
                }
                else if (pjJob == null || jcJobSettings == null || pjJob?.DualJob == false)
                {
                    // Found in only one store, or the PJ record has DualJob set to false: reported
                    // as NotDualJob with the number as given.
                    ReportValidationErrorWithCustomDescriptions(ErrorCode.NotDualJob, ValidationMessages.NotDualJob, request.JobNumber);
                }
            }

            // Validate Job Status
            if (jcJobSettings?.Status == JCJobClosedStatus ||
                pjJob?.Status == PJJobClosedStatus)
            {
                // Closed in either store is enough; a job closed in both still gets only one
                // error.
                ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.JobClosed, request.JobNumber, "[650P]");
            }

            // Validate Use_PJ_Change_Management
            if (jcJobSettings?.Use_PJ_Change_Management == false)
            {
                // When there is no JC record the comparison is null == false, which is false, so
                // no error is added.
                ReportValidationErrorWithCustomDescriptions(ErrorCode.JobUsesJCChangeManagement, ValidationMessages.JobUsesJCChangeManagement, request.JobNumber);
            }

            // Update the DTO job number as a workflow might play with it
            if (jcJobSettings != null)
            {
                // Later checks depend on this value: ValidateContractItem compares
                // contractItem.Job with request.JobNumber by exact string equality, and
                // ValidateExtra builds its lookup key from it.
                request.JobNumber = jcJobSettings.Job;
            }

            // Validate CR Number
            if (pjJob != null && !string.IsNullOrEmpty(request.ChangeRequestNumber))
            {
                // A duplicate number can be detected only with the PJ job's index, so this check
                // is skipped when the PJ record is missing.
                ValidateChangeRequestNumber(pjJob.JobIndex, request.ChangeRequestNumber);
            }

            // Validate Pricing Method
            if (!string.IsNullOrEmpty(request.PricingMethod) &&
                !IsValueInCustomList(typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Pricing_Method)), request.PricingMethod))
            {
                // A pricing method not found in the custom list for Pricing_Method gets
                // InvalidPricingMethod; an empty value is not checked.
                ReportValidationErrorWithCustomDescriptions(ErrorCode.InvalidPricingMethod, ValidationMessages.InvalidPricingMethod, request.PricingMethod);
            }

            // Validate Contacts
            ValidateContacts(request);

            // Validate Contract
            ValidateContract(request, jcJobSettings);

            // Validate Contract Item
            ValidateContractItem(request);

            // Validate Extra
            ValidateExtra(request, jcJobSettings);

            // Validate SpecSection
            ValidateSpecSection(request, pjJob);

            // The shared list is returned, including errors from the metadata step and from every
            // helper below.
            return _errors;
        }

        /// <summary>
        /// Each filled-in contact field is looked up on its own, so two bad fields give two errors.
        /// </summary>
        private void ValidateContacts(PJDBaseChangeRequestDTO request)
        {
            if (!string.IsNullOrEmpty(request.ToContact))
            {
                ValidateContacts(request.ToContact);
            }

            if (!string.IsNullOrEmpty(request.FromContact))
            {
                ValidateContacts(request.FromContact);
            }

            // A null CC list is skipped, and each entry in a non-null list is passed on as it is.
            if (request.CCContacts != null)
            {
                foreach (string ccContact in request.CCContacts)
                {
                    ValidateContacts(ccContact);
                }
            }

            if (!string.IsNullOrEmpty(request.NoticeGivenByContact))
            {
                ValidateContacts(request.NoticeGivenByContact);
            }

            if (!string.IsNullOrEmpty(request.InitiatedByContact))
            {
                ValidateContacts(request.InitiatedByContact);
            }

            if (!string.IsNullOrEmpty(request.CrMiscContact))
            {
                ValidateContacts(request.CrMiscContact);
            }
        }

        /// <summary>
        /// With no contract nothing is checked; a contract that is not found stops further contract
        /// checks after one error.
        /// </summary>
        private void ValidateContract(PJDBaseChangeRequestDTO request, JCMJob jcJobSettings)
        {
            if (string.IsNullOrEmpty(request.Contract))
            {
                return;
            }

            CNContract contract = _contractRepository.Value.Get(request.Contract);
            if (contract == null)
            {
                ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.ContractNotFound, request.Contract);
                return;
            }

            // Without a JC record only the existence of the contract is checked.
            if (jcJobSettings == null)
            {
                return;
            }

            // Use the run time value in case the contract was changed with uppercases/lowercases
            request.Contract = contract.Contract;

            // Validate Contract Linked To Job
            if (!IsContractLinkedToJob(request.Contract, jcJobSettings.Job))
            {
                // The link, quick-bill and change-management checks are independent, so one
                // contract can produce up to three errors.
                ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.ContractNotLinkedToJob, request.Contract, jcJobSettings.Job);
            }

            // Validate Not Quick Bill Job
            if (jcJobSettings.Billing_Method == QuickBillBillingMethod)
            {
                ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.ContractJobUsesBillingMethodQuickBill, jcJobSettings.Job);
            }

            // Validate JC Job
            if (!contract.UsePJChangeManagement)
            {
                ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.ContractUsesJCChangeManagement, request.Contract);
            }
        }

        /// <summary>
        /// Runs after ValidateContract, so request.Contract may already hold the stored spelling
        /// used in the lookup key.
        /// </summary>
        private void ValidateContractItem(PJDBaseChangeRequestDTO request)
        {
            if (string.IsNullOrEmpty(request.ContractItem))
            {
                return;
            }

            var contractItem = _contractItemRepository.Value.Get(new CNContractItemKey { Contract = request.Contract, ContractItem = request.ContractItem });

            // Validate Contract
            if (string.IsNullOrEmpty(request.Contract))
            {
                // An item given without a contract is reported here, and the lookup result is not
                // used.
                ReportValidationErrorWithCustomDescriptions(ErrorCode.InvalidContract, ValidationMessages.ContractItemWithoutContract);
                return;
            }

            if (contractItem == null)
            {
                // A missing item stops the item checks, so no link, billing type or status errors
                // are added for it.
                ReportValidationErrorWithCustomDescriptions(ErrorCode.ContractItemNotFound, ValidationMessages.ContractItemNotFound0, request.ContractItem);
                return;
            }

            // Use the run time value in case the Contract item was changed with uppercases/lowercases
            request.ContractItem = contractItem.ContractItem;

            // Validate Contract Item linked to Job
            if (contractItem.Job != request.JobNumber)
            {
                // request.JobNumber holds the JC record's spelling when that record was found, so
                // this exact comparison sees the same form as the stored item.
                ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.ContractItemNotLinkedToJob, request.ContractItem, request.JobNumber);
            }

            // Validate not an EJC item
            if (contractItem.BillingType == EJCBillingType)
            {
                // The billing-type and approval checks run even when the item is on another job,
                // so one item can produce three errors.
                ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.ContractItemBillingTypeIncorrect, request.ContractItem);
            }

            // Validate CN Status is approved
            if (contractItem.Status != ApprovedItemStatus)
            {
                ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.ContractItemNotApproved, request.ContractItem);
            }
        }

        /// <summary>
        /// An extra is looked up per job, so it needs a job number; an empty extra skips every
        /// check here.
        /// </summary>
        private void ValidateExtra(PJDBaseChangeRequestDTO request, JCMJob jcJobSettings)
        {
            if (string.IsNullOrEmpty(request.Extra))
            {
                return;
            }

            if (string.IsNullOrEmpty(request.JobNumber))
            {
                ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.JobNotProvidedForExtra);
                return;
            }

            // The key uses request.JobNumber, which already holds the JC record's spelling when
            // that record was found.
            var extra = _extraRepository.Value.Get(new JCJobExtraKey { Job = request.JobNumber, Extra = request.Extra });
            if (extra == null)
            {
                ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.ExtraNotFound, request.Extra);
                return;
            }

            // Use the run time value in case the extra was changed with uppercases/lowercases
            request.Extra = extra.Extra;

            // Without a JC record the Extras setting cannot be read, so an extra that exists is
            // accepted without the tracking check.
            if (jcJobSettings == null)
            {
                return;
            }

            // Validate that Job tracks extras
            if (jcJobSettings.Extras != TrackExtrasSetting)
            {
                ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.ExtrasTrackingNotEnabled, request.JobNumber, request.Extra);
            }
        }

        /// <summary>
        /// Spec sections are keyed by the PJ job's index, so without a PJ record the section is not
        /// checked at all.
        /// </summary>
        private void ValidateSpecSection(PJDBaseChangeRequestDTO request, PJJob pjJob)
        {
            if (pjJob == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(request.SpecSection))
            {
                // The lookup pairs the PJ job's JobIndex with the section as given, and a match
                // supplies the stored spelling.
                var specSection = _specSectionRepository.Value.Get(new PJJobSpecSectionKey { JobIndex = pjJob.JobIndex, SpecSection = request.SpecSection });
                if (specSection == null)
                {
                    ReportValidationErrorWithCustomDescriptions(UnspecifiedErrorCode, ValidationMessages.SpecSectionNotValidForJob, request.SpecSection, request.JobNumber);
                    return;
                }

                // Use the run time value in case the Spec Section was changed with uppercases/lowercases
                request.SpecSection = specSection.SpecSection;
            }
        }

        /// <summary>
        /// A contract counts as linked when any of its items belongs to the job; with items on jobs
        /// A and B, job B passes and job C fails.
        /// </summary>
        private bool IsContractLinkedToJob(string contract, string job)
        {
            IEnumerable<CNContractItem> contractItems = _contractItemRepository.Value.GetAllContractItems(contract);
            if (contractItems == null)
            {
                // A null item list counts as not linked, so the caller reports
                // ContractNotLinkedToJob.
                return false;
            }

            return contractItems.Any(ci => ci.Job == job);
        }

        /// <summary>
        /// Reports a validation error.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="errMsg">The error message.</param>
        protected override void ReportValidationError(ErrorDTO.ErrorCode errorCode, string errMsg)
        {
            // Every error added here has the Validation category and uses the enum's name as its
            // code; ErrorCode.NotDualJob becomes Code "NotDualJob".
            ErrorDTO err = new ErrorDTO
            {
                Category = ErrorCategory.Validation,
                Code = errorCode.ToString(),
                Message = errMsg,
            };
            _errors.Add(err);
        }

        private void ValidateChangeRequestNumber(double jobIndex, string changeRequestNumber)
        {
            // Every change request returned for the job is compared case-insensitively, so an
            // existing "cr-7" blocks a new "CR-7".
            var currentCRList = _pjChangeRequestRepository.Get(jobIndex, PJChangeRequestSortOptionsByJob.Number, int.MaxValue, 0);
            if (currentCRList != null && currentCRList.Any(changeRequest => changeRequest.Number.Equals(changeRequestNumber, StringComparison.OrdinalIgnoreCase)))
            {
                ReportValidationErrorWithCustomDescriptions(ErrorCode.InvalidCONumber, ValidationMessages.CRNumberAlreadyExist, changeRequestNumber);
            }
        }

        /// <summary>
        /// A contact ID must match an existing contact that is not a group; both failures use
        /// InvalidEmployeeID but carry different messages.
        /// </summary>
        private void ValidateContacts(string contact)
        {
            var contactEntity = _aBContactRepository.Value.Get(new ABContactKey { Contact_ID = contact });
            if (contactEntity == null)
            {
                ReportValidationErrorWithCustomDescriptions(ErrorCode.InvalidEmployeeID, ValidationMessages.ContactDoesNotExist, contact);
            }
            else
            {
                // COM DLL validations PJDBaseChangeRequest.cls[1765, 2033, 2269] Group contact not allowed
                if (contactEntity.Type == GroupContactType)
                {
                    ReportValidationErrorWithCustomDescriptions(ErrorCode.InvalidEmployeeID, ValidationMessages.GroupContactNotAllowed, contact);
                }
            }
        }

        /// <summary>
        /// A detail index above zero marks an existing row as a change, while zero or less marks it
        /// as an add; index 12 gives Change and 0 gives Add.
        /// </summary>
        private static ErrorType GetErrorType(PJDCRDetailItemDTO detailDTO)
        {
            // COM code includes validation that this is <> 0, but its a counter so can never be zero
            return detailDTO.Change_Request_Detail_Index > 0 ? ErrorType.Change : ErrorType.Add;
        }
    }
}
