/*
 * Checks a request to add a contract item and throws at the first rule it breaks, mostly as
 * ValidationException; it returns normally only when every check passes. ValidateForAdd normalizes
 * the contract, item and job keys by unformatting and then reformatting them through the custom
 * description service, applies the all-caps settings, and uses the results for repository lookups.
 * The checks run in a fixed order: required keys, the contract exists, the item is new, the
 * contract already has an item, description, billing type, the job exists and its extra is
 * checked, the job's billing method and change-management flag, and finally unit price. Messages
 * pass through the custom description service before their parameters are filled in.
 */
using System;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.CN.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.AcctgInfrastructure.Services;
using VelreLor.Accounting;

namespace VelreLor.AccountingServices.CN
{
    public class CNContractItemServiceValidator : ICNContractItemServiceValidator
    {
        /// <summary>
        /// Section code passed with every field code in this class.
        /// </summary>
        private const int SectionAndFieldCode = 0;

        private readonly ICNContractRepository _cnContractRepository;
        private readonly ICNContractItemRepository _cnContractItemRepository;
        private readonly IJobAllFieldsRepository _jobAllFieldsRepository;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IJCMasterRepository _jcMasterRepository;
        private readonly IJCJobExtraRepository _jcJobExtraRepository;

        public CNContractItemServiceValidator(
            ICNContractItemRepository cnContractItemRepository,
            ICNContractRepository cnContractRepository,
            ICustomDescriptionService customDescriptionService,
            IJobAllFieldsRepository jobAllFieldsRepository,
            IJCMasterRepository jcMasterRepository,
            IJCJobExtraRepository jcJobExtraRepository)
        {
            _cnContractItemRepository = cnContractItemRepository ?? throw new ArgumentNullException("cnContractItemRepository");
            _cnContractRepository = cnContractRepository ?? throw new ArgumentNullException("cnContractRepository");
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException("customDescriptionService");
            _jobAllFieldsRepository = jobAllFieldsRepository ?? throw new ArgumentNullException("jobAllFieldsRepository");
            _jcMasterRepository = jcMasterRepository ?? throw new ArgumentNullException("jcMasterRepository");
            _jcJobExtraRepository = jcJobExtraRepository ?? throw new ArgumentNullException("jcJobExtraRepository");
        }

        public void ValidateForAdd(CNContractItemForAdd contractItemToAdd)
        {
            // Labels for the two null-key messages, built from bracketed field codes that the
            // custom description service resolves.
            string contractDescription = _customDescriptionService.GetCustomDescription("[" + 303 + "I]");
            string contractKeyTitle = _customDescriptionService.GetCustomDescription("[" + 303 + "I]" + " " + "[" + 304 + "I]");

            if (contractItemToAdd == null) throw new ArgumentNullException("contractItemToAdd");

            // contract key validation
            if (contractItemToAdd.Contract == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, contractDescription));
            }

            // contract item validation
            if (contractItemToAdd.ContractItem == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, contractKeyTitle));
            }

            // Unformatting and then formatting normalizes the key whatever display form the caller
            // typed, so the lookups below compare against one form. Formatting failures surface as
            // ValidationException.
            string unformattedContract = UnformatText(303, SectionAndFieldCode, contractItemToAdd.Contract);
            var formattedContract = FormatText(303, SectionAndFieldCode, unformattedContract);

            string unformattedContractItem = UnformatText(304, SectionAndFieldCode, contractItemToAdd.ContractItem);
            var formattedContractItem = FormatText(304, SectionAndFieldCode, unformattedContractItem);

            if (_customDescriptionService.GetAllCapsForField(303))
            {
                formattedContract = formattedContract.ToUpper(CultureInfo.InvariantCulture);
            }

            if (_customDescriptionService.GetAllCapsForField(304))
            {
                formattedContractItem = formattedContractItem.ToUpper(CultureInfo.InvariantCulture);
            }

            // ThrowValidationException always throws, so from here on existingContract is
            // non-null, which the change-management comparison at the end relies on.
            var existingContract = _cnContractRepository.Get(formattedContract);

            if (existingContract == null)
            {
                ThrowValidationException(ValidationMessages.InvalidContractCustomDescription, contractItemToAdd.Contract);
            }

            // The same contract and item pair must not exist yet.
            var existingContractItem = _cnContractItemRepository.Get(new CNContractItemKey { Contract = formattedContract, ContractItem = formattedContractItem });

            if (existingContractItem != null)
            {
                ThrowValidationException(ValidationMessages.ContractItemAlreadyExist, contractItemToAdd.Contract, contractItemToAdd.ContractItem);
            }

            // An empty ContractItem asks for the contract's previous item. A contract with none is
            // rejected, because CNContractItemService copies its settings from that item.
            var hasContractItem = _cnContractItemRepository.GetPreviousContractItem(new CNContractItemKey() { Contract = formattedContract, ContractItem = string.Empty });

            if (hasContractItem == null)
            {
                ThrowValidationException(ValidationMessages.NoExistingContractItems);
            }

            // description validation
            if (string.IsNullOrEmpty(contractItemToAdd.Description))
            {
                ThrowValidationException(ValidationMessages.RequiredField, "Description");
            }

            // Only the upper bound is checked. For example, 6 is rejected, while 0 or a negative
            // value passes, and CNContractItemService then inherits the previous item's type.
            if (contractItemToAdd.BillingType > 5)
            {
                ThrowValidationException(ValidationMessages.InvalidGeneric, "Billing Type");
            }

            // job validation
            string job = contractItemToAdd.Job;
            if (string.IsNullOrEmpty(job))
            {
                ThrowValidationException(ValidationMessages.RequiredField, "Job");
            }

            // From this point the unformattedContract variable holds the unformatted job.
            unformattedContract = UnformatText(16, SectionAndFieldCode, job);
            var formattedJob = FormatText(16, SectionAndFieldCode, unformattedContract);

            JobAllFields foundJob = null;

            // FormatText may return null; in that case no lookup happens and the job is reported
            // as invalid.
            if (formattedJob != null)
            {
                foundJob = _jobAllFieldsRepository.Get(formattedJob);
            }

            if (foundJob == null)
            {
                ThrowValidationException(ValidationMessages.InvalidJob, job);
            }

            // The helper is built with only the job master and job-extra repositories; its other
            // four dependencies are passed as null.
            var jcValidationHelper = new JCValidationHelper(_jcMasterRepository, _jcJobExtraRepository, null, null, null, null);

            string extra = contractItemToAdd.Extra;
            // Checks the job and extra combination; both values are passed by ref, so the helper
            // may rewrite them.
            jcValidationHelper.ValidateJobExtra(ref formattedJob, ref extra);

            if (foundJob.BillingMethod != 2)
            {
                ThrowValidationException(ValidationMessages.JobNotValidContracts, contractItemToAdd.Job);
            }

            // foundJob and existingContract are both non-null here because the earlier checks
            // throw otherwise. The job's change-management flag must equal the contract's.
            if (foundJob.UsePJChangeManagement != existingContract.UsePJChangeManagement)
            {
                ThrowValidationException(ValidationMessages.JobNotValidChangeManagementSystem, contractItemToAdd.Job);
            }

            // UnitPrice is required only for billing type 3, the type for which
            // CNContractItemService copies it. For example, type 3 with price 0 fails, while type
            // 2 with price 0 passes.
            if (contractItemToAdd.BillingType == 3 && contractItemToAdd.UnitPrice == 0)
            {
                ThrowValidationException(ValidationMessages.UnitPriceInvalid);
            }
        }

        // private methods:
        private void ThrowValidationException(string message, params string[] formatParams)
        {
            // Custom descriptions are substituted into the message template before string.Format
            // inserts the parameters.
            throw new ValidationException(string.Format(CultureInfo.InvariantCulture, message.ApplyCustomDescriptions(_customDescriptionService), formatParams));
        }

        /// <summary>
        /// Any exception from formatting, whatever its type, is rethrown as ValidationException
        /// carrying only the original message, so callers see one exception type for bad input.
        /// </summary>
        private string FormatText(int fieldCode, int sectionCode, string input)
        {
            try
            {
                return _customDescriptionService.FormatText(fieldCode, sectionCode, input);
            }
            catch (Exception ex)
            {
                throw new AccountingCore.Models.ValidationException(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same wrapping as FormatText, for the reverse conversion.
        /// </summary>
        private string UnformatText(int fieldCode, int sectionCode, string input)
        {
            try
            {
                return _customDescriptionService.UnformatText(fieldCode, sectionCode, input);
            }
            catch (Exception ex)
            {
                throw new AccountingCore.Models.ValidationException(ex.Message);
            }
        }
    }
}
