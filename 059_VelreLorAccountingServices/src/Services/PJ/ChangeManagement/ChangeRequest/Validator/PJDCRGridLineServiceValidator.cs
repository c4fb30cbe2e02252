/*
 * Checks pricing-grid line requests against their change request before a save or delete, throwing
 * ValidationException for bad input and ConcurrencyException when a stored DateTimeStamp differs
 * from the caller's. ValidateSaveRequest runs the plain field checks first, loads the header, then
 * calls the private cost code, category, contract item, commitment and commitment change-order
 * checks, stopping at the first failure. The other public methods are called on their own: some
 * compare entities the caller has already loaded, and the delete check loads its own. Messages are
 * formatted with invariant culture and passed through ApplyCustomDescriptions with the injected
 * description service, and the class holds no state besides its dependencies.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{
    /// <summary>
    /// This class defines the methods for validating Change Request detail service methods.
    /// </summary>
    public class PJDCRGridLineServiceValidator : IPJDCRGridLineServiceValidator
    {
        /// <summary>
        /// All ten dependencies are injected once and held read-only; the validators only call
        /// lookups on them (Get, Exists, GetAllContractItems), so no per-request state is kept
        /// between calls.
        /// </summary>
        private readonly IABContactRepository _abContactRepository;
        private readonly ICNContractItemRepository _cncContractItemRepository;
        /// <summary>
        /// Its Exists result is read as a list of problems: any element means the job, extra, cost
        /// code and category combination is rejected.
        /// </summary>
        private readonly IJCCategoryServiceValidator _jcCategoryServiceValidator;
        private readonly IJCMCommitmentRepository _jcCommitmentRepository;
        /// <summary>
        /// Read with key 0 in ValidateCategory; its Category_Usage decides whether categories may
        /// be entered at all.
        /// </summary>
        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJDCommitmentChangeOrderRepository _pjCommitmentChangeOrderRepository;
        /// <summary>
        /// Supplies the header whose Estimate_Status and Job drive the cost code and category
        /// rules, and whose Status decides whether a priced line needs a contract item.
        /// </summary>
        private readonly IPJDCRHeaderRepository _pjdcrHeaderRepository;
        /// <summary>
        /// Used with ApplyCustomDescriptions on message templates and caption tokens before they
        /// reach the caller.
        /// </summary>
        private readonly ICustomDescriptionService _customDescriptionService;


        /// <summary>
        /// The constructor for the PJDCR Service Validator class.
        /// </summary>
        public PJDCRGridLineServiceValidator(
            IABContactRepository aBContactRepository,
            ICNContractItemRepository cNCContractItemRepository,
            IJCCategoryServiceValidator jCCategoryServiceValidator,
            IJCMCommitmentRepository jcCommitmentRepository,
            IJCCostControlSettingsRepository jCCostControlSettingsRepository,
            IPJChangeRequestDetailRepository pJChangeRequestDetailRepository,
            IPJChangeRequestRepository pJChangeRequestRepository,
            IPJDCommitmentChangeOrderRepository pjCommitmentChangeOrderRepository,
            IPJDCRHeaderRepository pJDCRHeaderRepository, ICustomDescriptionService customDescriptionService)
        {
            // Each dependency is mandatory; a null argument fails construction at once with
            // ArgumentNullException naming that parameter, instead of failing later inside a
            // validation call.
            _abContactRepository = aBContactRepository ?? throw new ArgumentNullException(nameof(aBContactRepository));
            _cncContractItemRepository = cNCContractItemRepository ?? throw new ArgumentNullException(nameof(cNCContractItemRepository));
            _jcCategoryServiceValidator = jCCategoryServiceValidator ?? throw new ArgumentNullException(nameof(jCCategoryServiceValidator));
            _jcCommitmentRepository = jcCommitmentRepository ?? throw new ArgumentNullException(nameof(jcCommitmentRepository));
            _jcCostControlSettingsRepository = jCCostControlSettingsRepository ?? throw new ArgumentNullException(nameof(jCCostControlSettingsRepository));
            _pjChangeRequestDetailRepository = pJChangeRequestDetailRepository ?? throw new ArgumentNullException(nameof(pJChangeRequestDetailRepository));
            _pjChangeRequestRepository = pJChangeRequestRepository ?? throw new ArgumentNullException(nameof(pJChangeRequestRepository));
            _pjCommitmentChangeOrderRepository = pjCommitmentChangeOrderRepository ?? throw new ArgumentNullException(nameof(pjCommitmentChangeOrderRepository));
            _pjdcrHeaderRepository = pJDCRHeaderRepository ?? throw new ArgumentNullException(nameof(pJDCRHeaderRepository));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));

        }

        #region Public Methods

        /// <summary>
        /// Validate New PJDCR#UpdatePricingLines request.
        /// </summary>
        /// <param name="request">The request parameter.</param>
        /// <exception cref="ValidationException"></exception>
        public void ValidateSaveRequest(PJDCRPricingGridLineDTO request)
        {
            // A null request is reported as ValidationException, not ArgumentNullException, so
            // callers handle it like any other invalid request.
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJDCRPricingGridLineDTO)));
            }
            // Only the two pricing methods are accepted; every later branch assumes Pricing_Method
            // is one of them.
            if (request.Pricing_Method != (int)ChangeRequestPricingMethodEnum.LumpSum && request.Pricing_Method != (int)ChangeRequestPricingMethodEnum.Itemized)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidPricingMethod, request.Pricing_Method));
            }

            // Because && binds tighter than ||, this throws when Type is neither Line nor
            // TotalOnlyItem, or when it is TotalOnlyItem on a lump-sum line; for example
            // TotalOnlyItem with Itemized passes, and TotalOnlyItem with LumpSum fails.
            if (request.Type != (int)ChangeRequestGridLineTypeEnum.Line
                && request.Type != (int)ChangeRequestGridLineTypeEnum.TotalOnlyItem
                || (request.Type == (int)ChangeRequestGridLineTypeEnum.TotalOnlyItem && request.Pricing_Method == (int)ChangeRequestPricingMethodEnum.LumpSum))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidPricingGridLineType, request.Type));
            }
            // The change request index must be at least 1, while a detail index of 0 is allowed
            // below; ValidateExistingPricingLine skips the stored-line timestamp comparison when
            // the detail index is 0.
            if (request.Change_Request_Index < 1)
            {
                // The bracketed token goes through the description service, and " Index" is
                // appended to whatever it yields.
                string changeRequestCaption = "[650I]".ApplyCustomDescriptions(_customDescriptionService);
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, changeRequestCaption + " Index"));
            }
            if (request.Change_Request_Detail_Index < 0)
            {
                string changeRequestCaption = "[650I]".ApplyCustomDescriptions(_customDescriptionService);
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, changeRequestCaption + " Detail Index"));
            }


            // The header must exist before the later checks run, because the cost code and
            // category checks read its Estimate_Status and Job; a missing header stops the save
            // with ChangeRequestNotFound.
            PJDCRHeader pjdcrHeader = _pjdcrHeaderRepository.Get(new PJDCRHeaderKey() { Change_Request_Index = request.Change_Request_Index });
            if (pjdcrHeader != null)
            {
                ValidateCostCode(request, pjdcrHeader);
                ValidateCategory(request, pjdcrHeader);
            }
            else
            {
                // Descriptions are applied to the template before the index is inserted, so the
                // number itself never goes through ApplyCustomDescriptions.
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestNotFound.ApplyCustomDescriptions(_customDescriptionService), request.Change_Request_Index));
            }
            // These run only after the header checks pass, in this order, and the first one that
            // throws ends validation; ValidateContractItem fetches the header again for its
            // Status.
            ValidateContractItem(request);
            ValidateCommitment(request);
            ValidateCommitmentCO(request);
        }

        /// <summary>
        /// Validates existence, concurrency and pricing method for the given CR request
        /// </summary>
        /// <param name="request"></param>
        /// <param name="pjCREntity"></param>
        /// <param name="pjCRTotal"></param>
        /// <param name="detailLineCount"></param>
        /// <exception cref="ValidationException"></exception>
        /// <exception cref="ConcurrencyException"></exception>
        public void ValidateExistenceConcurrencyPricingMethod(PJDCRPricingGridLineDTO request, PJChangeRequest pjCREntity, PJChangeRequestTotal pjCRTotal, int detailLineCount)
        {
            // The caller must load pjCREntity, pjCRTotal and detailLineCount for
            // request.Change_Request_Index; this method only compares them and does no lookups of
            // its own.
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request)));
            }
            if (pjCREntity == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestNotFound, request.Change_Request_Index).ApplyCustomDescriptions(_customDescriptionService));
            }
            // Optimistic concurrency: the caller's CR_DateTimeStamp must equal the stored stamp
            // exactly, and any difference means the stored change request is not the version the
            // caller read.
            if (pjCREntity.DateTimeStamp != request.CR_DateTimeStamp)
            {
                // The message names the change request by Number when it has one, otherwise by its
                // index formatted with invariant culture; for example, an empty Number and index
                // 42 gives "42".
                var message = string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRConcurrencyError, !string.IsNullOrEmpty(pjCREntity.Number) ? pjCREntity.Number : pjCREntity.Change_Request_Index.ToString(CultureInfo.InvariantCulture));
                throw new ConcurrencyException(UserFacingErrorMessage(message));
            }
            // The total is checked after the concurrency check, so a stale request is reported as
            // a conflict even when its total row is missing.
            if (pjCRTotal == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestTotalNotFound, request.Change_Request_Index).ApplyCustomDescriptions(_customDescriptionService));
            }
            // The pricing method may change only while the change request has no detail lines.
            // With detailLineCount 0 any method passes; with 3 lines, a LumpSum request against a
            // stored Itemized method is rejected.
            if (detailLineCount > 0 && request.Pricing_Method != pjCREntity.Pricing_Method)
            {
                string itemizedCaption;
                string lumpSumCaption;
                // The two caption tokens swap places depending on the requested method, so the
                // message's two slots follow the direction of the attempted change.
                if (request.Pricing_Method == (int)ChangeRequestPricingMethodEnum.LumpSum)
                {
                    itemizedCaption = "[673I]";
                    lumpSumCaption = "[672I]";
                }
                else
                {
                    lumpSumCaption = "[673I]";
                    itemizedCaption = "[672I]";
                }
                string message = string.Format(CultureInfo.InvariantCulture, ValidationMessages.PricingMethodMismatch, itemizedCaption, lumpSumCaption);
                throw new ValidationException(UserFacingErrorMessage(message));
            }
        }

        /// <summary>
        /// Validates existence, concurrency for the given detail line
        /// </summary>
        /// <param name="request"></param>
        /// <param name="pjdExistingPricingLine"></param>
        /// <exception cref="ValidationException"></exception>
        /// <exception cref="ConcurrencyException"></exception>
        public void ValidateExistingPricingLine(PJDCRPricingGridLineDTO request, PJChangeRequestDetail pjdExistingPricingLine)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request)));
            }

            // A non-zero detail index names a stored line, which must have been found, and its
            // DateTimeStamp must match CRDetailDateTimeStamp.
            if (request.Change_Request_Detail_Index != 0)
            {
                if (pjdExistingPricingLine == null)
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestDetailNotFound, request.Change_Request_Detail_Index).ApplyCustomDescriptions(_customDescriptionService));
                }

                if (pjdExistingPricingLine.DateTimeStamp != request.CRDetailDateTimeStamp)
                {
                    var message = string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRDConcurrencyError, request.Change_Request_Detail_Index);
                    throw new ConcurrencyException(UserFacingErrorMessage(message));
                }
            }

            // This check is reached for every index, including 0, so a null line is rejected even
            // when no index was given; for a non-zero index, the not-found message above is raised
            // first.
            if (pjdExistingPricingLine == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(pjdExistingPricingLine)));
            }
        }

        /// <summary>
        /// Required because in the MVC, we will surface the error message to the view model, to display to the user, and there can
        /// be custom labels in the message.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public string UserFacingErrorMessage(string message)
        {
            // The message goes through ApplyCustomDescriptions and is then used as a composite
            // format string with no arguments. Doubled braces collapse to single ones, and a
            // leftover placeholder such as {0} would make string.Format throw FormatException, so
            // callers pass an already formatted message.
            message = string.Format(
                CultureInfo.CurrentCulture,
                message.ApplyCustomDescriptions(_customDescriptionService));
            return message;
        }

        public void ValidatePricingGridLineValues(PJChangeRequestDetail pjChangeRequestDetail)
        {
        }

        /// <summary>
        /// Validate document contacts for pricing line and throw exception if not found.
        /// </summary>
        /// <param name="request">The request parameter.</param>
        /// <exception cref="ValidationException"></exception>
        public void ValidateDocumentContactsForPricingLine(PJDCRPricingGridLineDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request)));
            }

            // Null or empty contacts are optional and skipped; each one that is present must pass
            // the same GUID and existence checks.
            if (!string.IsNullOrEmpty(request.VendorContact))
            {
                ValidateContact(request.VendorContact);
            }
            if (!string.IsNullOrEmpty(request.MiscellaneousContact))
            {
                ValidateContact(request.MiscellaneousContact);
            }
        }

        public void ValidateDeletePricingGridLineRequest(PJCRDeleteDetailDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request)));
            }

            // A delete needs a stored line, so unlike the save path an index of 0 is rejected
            // here; the index must be at least 1.
            if (request.ChangeRequestDetailIndex < 1)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Change Request Detail Index"));
            }

            // The detail is loaded first because the parent change request is found through the
            // detail's own Change_Request_Index, not through an index supplied by the caller.
            var pjChangeRequestDetail = _pjChangeRequestDetailRepository.Get(new PJChangeRequestDetailKey
            {
                Change_Request_Detail_Index = request.ChangeRequestDetailIndex
            });
            if(pjChangeRequestDetail == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestDetailNotFound.ApplyCustomDescriptions(_customDescriptionService), request.ChangeRequestDetailIndex));
            }
            var pjcr = _pjChangeRequestRepository.Get(new PJChangeRequestKey()
            {
                Change_Request_Index = pjChangeRequestDetail.Change_Request_Index
            });
            if (pjcr == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestNotFound.ApplyCustomDescriptions(_customDescriptionService), pjChangeRequestDetail.Change_Request_Index));
            }

            // Both stamps must match: the parent change request's first, then the line's, so a
            // stale change request is reported before a stale line.
            if (pjcr.DateTimeStamp != request.ChangeRequestDateTimeStamp)
            {
                var message = string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRConcurrencyError, !string.IsNullOrEmpty(pjcr.Number) ? pjcr.Number : pjcr.Change_Request_Index.ToString(CultureInfo.InvariantCulture));
                throw new ConcurrencyException(UserFacingErrorMessage(message));
            }
            if (pjChangeRequestDetail.DateTimeStamp != request.ChangeRequestDetailDateTimeStamp)
            {
                throw new ConcurrencyException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRDConcurrencyError, request.ChangeRequestDetailIndex));
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Validates contract item and contract changes if needed.
        /// </summary>
        /// <param name="request">The pricing grid line request object.</param>
        private void ValidateContractItem(PJDCRPricingGridLineDTO request)
        {
            // This change request is loaded only to supply Number and Job for the error messages
            // below.
            PJChangeRequest pjChangeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey() { Change_Request_Index = request.Change_Request_Index });
            // A contract item cannot be looked up without the contract it belongs to, so an item
            // with no contract is rejected before any lookup.
            if (!string.IsNullOrEmpty(request.Contract_Item) && string.IsNullOrEmpty(request.Contract))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestNotLinkedToContract, pjChangeRequest.Number).ApplyCustomDescriptions(_customDescriptionService));
            }

            // The item must appear among the contract's items by an exact, case-sensitive string
            // match on ContractItem.
            if (!string.IsNullOrEmpty(request.Contract_Item)
                && _cncContractItemRepository.GetAllContractItems(request.Contract).FirstOrDefault(ci => ci.ContractItem == request.Contract_Item) == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ContractItemNotLinkedToJob, request.Contract_Item, pjChangeRequest.Job).ApplyCustomDescriptions(_customDescriptionService));
            }

            if (!string.IsNullOrEmpty(request.Contract_Item))
            {
                IEnumerable<CNContractItem> allContractItems = _cncContractItemRepository.GetAllContractItems(request.Contract);
                // For lump-sum lines the test uses Any over every item of the contract, so one
                // GMAXLumpSum item anywhere on the contract rejects the line, whichever item was
                // chosen.
                if (request.Pricing_Method == (short)ChangeRequestPricingMethodEnum.LumpSum)
                {
                    if (allContractItems.Any(ci => ci.BillingType == (short)ContractBillingMethodEnum.GMAXLumpSum))
                    {
                        string crNumber = pjChangeRequest.Number;
                        throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ContractItemIncorrectBillingType, request.Contract_Item, crNumber).ApplyCustomDescriptions(_customDescriptionService));
                    }
                }
            }


            // The header is fetched again here; its Status, not Estimate_Status, decides whether a
            // priced line needs a contract item.
            short status =
                _pjdcrHeaderRepository.Get(new PJDCRHeaderKey
                {
                    Change_Request_Index = request.Change_Request_Index
                }).Status;

            // Status values 5 to 7 inclusive require a contract item on any line with a non-zero
            // Price. For example, Status 6 with Price 250 and no Contract_Item throws, while
            // Status 4, or a Price of exactly 0, passes without an item.
            if ((status >= 5 && status <= 7)
                && request.Price != 0.0
                && string.IsNullOrEmpty(request.Contract_Item))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestMissingContractItem).ApplyCustomDescriptions(_customDescriptionService));
            }

        }

        /// <summary>
        /// Validates commitment.
        /// </summary>
        /// <param name="request">The pricing grid line request object.</param>
        private void ValidateCommitment(PJDCRPricingGridLineDTO request)
        {
            // The check runs only when both Vendor and Commitment are given; either one alone
            // passes unchecked.
            if (!string.IsNullOrEmpty(request.Vendor) && !string.IsNullOrEmpty(request.Commitment))
            {
                JCMCommitment commitment = _jcCommitmentRepository.Get(new JCMCommitmentKey() { Commitment = request.Commitment });
                if (commitment == null)
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CommitmentDoesNotExist, request.Commitment).ApplyCustomDescriptions(_customDescriptionService));
                }
                // String Equals here is ordinal and case-sensitive, so a vendor that differs only
                // in letter case counts as a different vendor.
                if (!commitment.Vendor.Equals(request.Vendor))
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CommitmentNotAssociatedWithVendor, request.Commitment, request.Vendor).ApplyCustomDescriptions(_customDescriptionService));
                }
            }
        }

        private void ValidateCommitmentCO(PJDCRPricingGridLineDTO request)
        {
            // An index of 0 means no commitment change order on the line, and clients send 0 to
            // remove an existing link, so nothing further is checked.
            if (Math.Abs(request.Commitment_CO_Index) == 0)
            {
                return;
                // to disassociate clients pass value 0
            }

            // Any non-zero index needs a commitment to compare the change order against.
            if (string.IsNullOrEmpty(request.Commitment))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CommitmentNotProvidedForCO, request.Commitment, request.Commitment_CO_Index).ApplyCustomDescriptions(_customDescriptionService));
            }

            PJDCommitmentChangeOrder pJDCommitmentChangeOrder =
                _pjCommitmentChangeOrderRepository.Get(new PJDCommitmentChangeOrderKey() { Commitment_CO_Index = request.Commitment_CO_Index });

            // Only a change order that is found is compared; its Commitment must equal the
            // request's by ordinal match.
            if (pJDCommitmentChangeOrder != null && !pJDCommitmentChangeOrder.Commitment.Equals(request.Commitment))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CommitmentNotAssociatedWithCO, request.Commitment_CO_Index, request.Commitment).ApplyCustomDescriptions(_customDescriptionService));
            }
        }

        /// <summary>
        /// Validate category
        /// </summary>
        /// <param name="request">The request model</param>
        /// <param name="header">The pjd cr header.</param>
        private void ValidateCategory(PJDCRPricingGridLineDTO request, PJDCRHeader header)
        {
            bool isCategoryEnabled;
            // A Category_Usage of 1 turns categories on; any other value counts as off.
            JCCostControlSettings settings = _jcCostControlSettingsRepository.Get(0);
            short categoryUsage = settings.Category_Usage;
            isCategoryEnabled = categoryUsage == 1;

            bool isCategoryNotProvided = false;
            string commonCategory = null;
            if (request.Pricing_Method == (short)ChangeRequestPricingMethodEnum.LumpSum)
            {
                // Lump-sum lines carry one category per cost type. Only the first non-empty one in
                // this order is kept: labor, material, subcontract, other, equipment, overhead.
                // For example, an empty labor category, material "M1" and other "O2" give "M1".
                var categories = new[]
                {
                    request.Labor_Category,
                    request.Material_Category,
                    request.Subcontract_Category,
                    request.Other_Category,
                    request.Equipment_Category,
                    request.Overhead_Category
                };
                commonCategory = categories.FirstOrDefault(a => !string.IsNullOrEmpty(a));
            }

            // When categories are off, entering any category is an error. Despite its name,
            // isCategoryNotProvided becomes true when a category was entered.
            if (!isCategoryEnabled)
            {
                if (request.Pricing_Method == (short)ChangeRequestPricingMethodEnum.LumpSum)
                {
                    if (!string.IsNullOrEmpty(commonCategory))
                    {
                        isCategoryNotProvided = true;
                    }
                }
                else if (request.Pricing_Method == (short)ChangeRequestPricingMethodEnum.Itemized)
                {
                    if (!string.IsNullOrEmpty(request.Category))
                    {
                        isCategoryNotProvided = true;
                    }
                }
                if (isCategoryNotProvided)
                {
                    // Part 1 - if categories are turned off, we cannot allow user entering categories.
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ShouldNotUseCategories.ApplyCustomDescriptions(_customDescriptionService), header.Job));
                }
            }
            else
            {
                // Part 2 - when categories are turned on, we need to validate for the type & values provided for it...

                if (request.Pricing_Method == (short)ChangeRequestPricingMethodEnum.Itemized)
                {
                    // On an itemized line, a given category needs a cost code and must pass the
                    // category validator for the header's job, the extra and the cost code.
                    if (!string.IsNullOrEmpty(request.Category))
                    {
                        if (string.IsNullOrEmpty(request.Cost_Code))
                        {
                            throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CategoryRequiresCostCode.ApplyCustomDescriptions(_customDescriptionService), request.Category));
                        }
                        var result = _jcCategoryServiceValidator.Exists(header.Job, request.Extra, request.Cost_Code, request.Category);
                        // The message variant depends on whether an extra was supplied, so the
                        // text never shows an empty extra.
                        if (result.Any())
                        {
                            // Category is not valid for cost type/cost code
                            if (string.IsNullOrEmpty(request.Extra))
                            {
                                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CategoryComboNotValidNoExtra.ApplyCustomDescriptions(_customDescriptionService), request.Category, header.Job, request.Cost_Code));
                            }

                            throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CategoryComboNotValid.ApplyCustomDescriptions(_customDescriptionService), request.Category, header.Job, request.Extra, request.Cost_Code));

                        }
                    }
                    else
                    {
                        // Without a category, one becomes mandatory once Estimate_Status is past
                        // Reset and the line's Cost is positive; zero or negative costs pass.
                        if (header.Estimate_Status > (short)RecCostEstimateStatus.Reset)
                        {
                            // PJDCR#UpdatePricingLines - Estimates are already sent via this CR to the sub, so a Category is required on any item with a 
                            // non-zero cost. Please enter a Category on this cost code.
                            if (request.Cost > 0)
                            {
                                throw new ValidationException(ValidationMessages.CategoryRequired.ApplyCustomDescriptions(_customDescriptionService));
                            }
                        }
                    }
                }
                else if (request.Pricing_Method == (short)ChangeRequestPricingMethodEnum.LumpSum)
                {
                    // Only commonCategory is sent to the validator, so in the example above "O2"
                    // is never checked.
                    if (!string.IsNullOrEmpty(commonCategory))
                    {
                        var result = _jcCategoryServiceValidator.Exists(header.Job, request.Extra, request.Cost_Code, commonCategory);
                        if (result.Any())
                        {
                            // Category is not valid for cost type/cost code
                            if (string.IsNullOrEmpty(request.Extra))
                            {
                                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CategoryComboNotValidNoExtra.ApplyCustomDescriptions(_customDescriptionService), commonCategory, header.Job, request.Cost_Code));
                            }

                            throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CategoryComboNotValid.ApplyCustomDescriptions(_customDescriptionService), commonCategory, header.Job, request.Extra, request.Cost_Code));
                        }
                    }
                    else
                    {
                        // This branch runs only when all six categories are empty. With
                        // Estimate_Status past Reset, the first cost type in this order with a
                        // positive cost is reported; for example, Labor_Cost 0 and Material_Cost
                        // 100 reports Material.
                        if (header.Estimate_Status > (short)RecCostEstimateStatus.Reset)
                        {
                            // PJDCR1UpdatePricingLines - Estimates are already sent via this CR to the sub, so a Category is required on any cost type 
                            // with a non-zero cost. Please enter a Category on this Category.
                            if (string.IsNullOrEmpty(request.Labor_Category) && request.Labor_Cost > 0)
                            {
                                string laborCostTypeCaption = "[535I]";
                                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.LumpSumCategoryRequired, laborCostTypeCaption).ApplyCustomDescriptions(_customDescriptionService));
                            }
                            if (string.IsNullOrEmpty(request.Material_Category) && request.Material_Cost > 0)
                            {
                                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.LumpSumCategoryRequired, "Material").ApplyCustomDescriptions(_customDescriptionService));
                            }
                            if (string.IsNullOrEmpty(request.Equipment_Category) && request.Equipment_Cost > 0)
                            {
                                string equipmentCostTypeCaption = "[69I]";
                                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.LumpSumCategoryRequired, equipmentCostTypeCaption).ApplyCustomDescriptions(_customDescriptionService));
                            }
                            if (string.IsNullOrEmpty(request.Subcontract_Category) && request.Subcontract_Cost > 0)
                            {
                                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.LumpSumCategoryRequired, "Subcontract").ApplyCustomDescriptions(_customDescriptionService));
                            }
                            if (string.IsNullOrEmpty(request.Other_Category) && request.Other_Cost > 0)
                            {
                                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.LumpSumCategoryRequired, "Other").ApplyCustomDescriptions(_customDescriptionService));
                            }
                            if (string.IsNullOrEmpty(request.Overhead_Category) && request.Overhead_Cost > 0)
                            {
                                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.LumpSumCategoryRequired, "Overhead").ApplyCustomDescriptions(_customDescriptionService));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validate cost code. If cost code is not provided and a sub has already sent estimates throw an exception.
        /// 
        /// </summary>
        /// <param name="request">The request parameter.</param>
        /// <param name="header">The pjd cr header.</param>
        /// <exception cref="ValidationException"></exception>
        private void ValidateCostCode(PJDCRPricingGridLineDTO request, PJDCRHeader header)
        {
            // Once estimates are past Reset, a line without a cost code may carry no cost. By the
            // operator grouping, only the labor term is tied to lump sum and only Cost to
            // itemized; the material, equipment, subcontract, other and overhead terms are tested
            // under either pricing method. Unlike the category rules, any non-zero value counts
            // here, negatives included.
            if (header.Estimate_Status > (short)RecCostEstimateStatus.Reset && string.IsNullOrEmpty(request.Cost_Code))
            {
                if ((request.Pricing_Method == (short)ChangeRequestPricingMethodEnum.LumpSum && request.Labor_Cost != 0)
                    || request.Material_Cost != 0 || request.Equipment_Cost != 0 || request.Subcontract_Cost != 0 || request.Other_Cost != 0 || request.Overhead_Cost != 0
                    || (request.Pricing_Method == (short)ChangeRequestPricingMethodEnum.Itemized && request.Cost != 0))
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.EstimatesAlreadySent.ApplyCustomDescriptions(_customDescriptionService)));
                }
            }
        }


        /// <summary>
        /// Validate document contact and throw exception if not found.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <exception cref="ValidationException"></exception>
        private void ValidateContact(string contact)
        {
            // The contact must parse as a GUID in any format Guid.TryParse accepts; the parsed
            // value itself is discarded.
            if (!Guid.TryParse(contact, out _))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Contact ID"));
            }

            // The existence lookup uses the original text upper-cased with invariant culture, not
            // the parsed GUID, so the stored key must match that text form.
            if (!_abContactRepository.Exists(contact.ToUpper(CultureInfo.InvariantCulture)))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ContactNotFound, contact).ApplyCustomDescriptions(_customDescriptionService));
            }
        }
        #endregion
    }
}
