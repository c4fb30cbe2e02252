using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.CommitmentChangeOrder.BusinessProcess;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <inheritdoc />
    /// <summary>
    /// The PJDCommitmentChangeOrderServiceValidator validates the save of
    /// Project Accounting (PJ) Commitment Change Order objects, PJDCommitmentCHangeOrderSaveDTOs,
    /// following applied business rules.
    /// </summary>
    public class PJDCommitmentChangeOrderBaseServiceValidator : IPJDCommitmentChangeOrderBaseServiceValidator
    {
        private readonly IPJDCommitmentChangeOrderRepository commitmentChangeOrderRepository;
        private readonly ICustomDescriptionService customDescriptionService;
        private readonly IRolesProviderService rolesProviderService;
        private readonly IPJCommitmentChangeOrderStatusService _pjCommitmentChangeOrderStatusService;
        private List<string> validUpperCasedCCOStatus;

        /// <summary>
        ///     Initializes a new instance of the <see cref="PJDCommitmentChangeOrderBaseServiceValidator" /> class.
        /// </summary>
        /// <param name="commitmentChangeOrderRepository">The commitmentCHangeOrderRepository.</param>
        /// <param name="customDescriptionService">The custom description to apply service.</param>
        /// <param name="rolesProviderService">The Rules provider service</param>
        /// <param name="pjCommitmentChangeOrderStatusService">The commitment change order status service.</param>
        public PJDCommitmentChangeOrderBaseServiceValidator(IPJDCommitmentChangeOrderRepository commitmentChangeOrderRepository,
            ICustomDescriptionService customDescriptionService, IRolesProviderService rolesProviderService,
            IPJCommitmentChangeOrderStatusService pjCommitmentChangeOrderStatusService)
        {
            this.commitmentChangeOrderRepository = commitmentChangeOrderRepository;
            this.customDescriptionService = customDescriptionService;
            this.rolesProviderService = rolesProviderService;
            this._pjCommitmentChangeOrderStatusService = pjCommitmentChangeOrderStatusService;
            InitializeStatusIntToStringMapping();
        }
        /// <summary>
        /// Initializes the status value to status int mapping.
        /// </summary>
        private void InitializeStatusIntToStringMapping()
        {
            validUpperCasedCCOStatus = new List<string>();
            Enum.GetValues(typeof(PJCommitmentChangeOrderStatusEnum))
            .Cast<PJCommitmentChangeOrderStatusEnum>().ToList().ForEach(status =>
            {
                // Descriptions are stored upper-cased with the invariant culture so that
                // ValidateSave can match a status regardless of the caller's casing.
                validUpperCasedCCOStatus.Add(status.GetDescription().ToUpperInvariant());
            });
        }
        /// <inheritdoc />
        /// <summary>
        ///     Validates the service on the Project Accounting (PJ) DTO for the save of a Commitment Change Order detail.
        /// </summary>
        /// <param name="dto">The DTO.</param>
        /// <exception cref="T:System.ArgumentNullException">
        ///     Identifies the error raised when the passed DTO is null.
        /// </exception>
        public void ValidateSave(PJDCommitmentChangeOrderSaveDTO dto)
        {
            var validationMessages = new List<string>();
            // The permission is checked before the null test, so the role lookup runs even for a
            // null DTO; the null test still throws first.
            bool hasPermission = rolesProviderService.AuthorizeForCurrentUser("MP > Commitment COs");
            if (dto == null)
            {
                throw new ArgumentNullException(VelreLor.AccountingCore.Properties.ValidationMessages.PassedArgumentNull);
            }

            if (!hasPermission)
            {
                throw new AuthorizationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCOPermissionError).ApplyCustomDescriptions(customDescriptionService));
            }

            // An index of zero marks a new change order; any other value is treated as an update
            // of an existing record.
            var isAdd = dto.CommitmentCOIndex.Equals(Math.Round(0d));
            // Read-only status is checked only for existing change orders, because a new one has
            // no stored status yet.
            if (!isAdd && _pjCommitmentChangeOrderStatusService.IsReadOnlyForCurrentUser(dto.CommitmentCOIndex))
            {
                throw new AuthorizationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCOEditPermissionError).ApplyCustomDescriptions(customDescriptionService));
            }

            // Field errors from here on are collected rather than thrown, so the caller gets every
            // message at once. Permission and concurrency failures still throw straight away.
            if (string.IsNullOrWhiteSpace(dto.Commitment))
            {
                validationMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCOCommitmentRequired).ApplyCustomDescriptions(customDescriptionService));
            }

            if (string.IsNullOrWhiteSpace(dto.Vendor))
            {
                validationMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCOVendorRequired).ApplyCustomDescriptions(customDescriptionService));
            }

            //CCOs can only be revised based off of approved commitments
            if (dto.ReviseCommitment && dto.Status != PJCommitmentChangeOrderStatusEnum.Approved.GetDescription())
            {                
                validationMessages.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.PJCCONonRevisedCommitmentIsNotYetApproved).ApplyCustomDescriptions(customDescriptionService));                
            }

            // A null Status throws a NullReferenceException here instead of adding a validation
            // message.
            if (!validUpperCasedCCOStatus.Contains(dto.Status.ToUpperInvariant()))
            {
                validationMessages.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.PJCCOStatusInvalid).ApplyCustomDescriptions(customDescriptionService));
            }
            if (isAdd)
            {
                // Add and update rules run only after the shared checks, and their messages are
                // appended to the same list.
                validationMessages.AddRange(ValidateAdd(dto));
            }
            else
            {
                validationMessages.AddRange(ValidateUpdate(dto));
            }
            // A single ValidationException carries all collected messages. No exception means the
            // DTO passed.
            if (validationMessages.Any())
            {
                throw new ValidationException(string.Empty, string.Empty, validationMessages);
            }
        }

        /// <summary>
        /// Validates the add of a commitment change order. No rules apply beyond the shared save rules.
        /// </summary>
        /// <param name="dto">PJCommitmentChangeOrder</param>
        /// <returns></returns>
        private List<string> ValidateAdd(PJDCommitmentChangeOrderSaveDTO dto)
        {
            var validationMessages = new List<string>();
            return validationMessages;
        }

        /// <summary>
        /// For Updates in addition to the add validation, we will also be ensuring that the concurrency token still
        /// matches the data in the database.
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        private List<string> ValidateUpdate(PJDCommitmentChangeOrderSaveDTO dto)
        {
            var validationMessages = new List<string>();
            var commitmentChangeOrder = commitmentChangeOrderRepository.Get(new PJDCommitmentChangeOrderKey { Commitment_CO_Index = dto.CommitmentCOIndex });

            // A missing record ends the update checks early, because the commitment and stamp
            // comparisons below need the stored entity.
            if (commitmentChangeOrder == null)
            {
                validationMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCONotFound)
                    .ApplyCustomDescriptions(customDescriptionService));
                return validationMessages;
            }

            // An update may not move the change order to another commitment. Both the commitment
            // code and its index must match the stored values.
            if (commitmentChangeOrder.Commitment != dto.Commitment
                || commitmentChangeOrder.Commitment_Index != dto.CommitmentIndex)
            {
                validationMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCOCommitmentRequired).ApplyCustomDescriptions(customDescriptionService));
            }

            // The date and time strings are joined and parsed in the current culture. A value that
            // cannot be parsed throws a FormatException, not a validation message. Both the stamp
            // and the operator must match the stored record, or the save is rejected as a
            // concurrent edit.
            if (DateTime.Parse(dto.DateStamp + " " + dto.TimeStamp) != commitmentChangeOrder.DateTimeStamp
                || !string.Equals(dto.OperatorStamp, commitmentChangeOrder.Operator_Stamp))
            {
                throw new ConcurrencyException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCOConcurrencyDiffer, dto.OperatorStamp).ApplyCustomDescriptions(customDescriptionService));
            }
            return validationMessages;
        }
    }
}
