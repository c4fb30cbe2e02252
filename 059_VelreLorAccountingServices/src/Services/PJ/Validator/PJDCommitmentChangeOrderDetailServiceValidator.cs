using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Services.PJ.CommitmentChangeOrder.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using System;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <inheritdoc />
    /// <summary>
    /// The PJDCommitmentChangeOrderDetailServiceValidator validates the save of
    /// Project Accounting (PJ) Commitment Change Order Detail objects, PJDCommitmentCHangeOrderDetailSaveDTOs,
    /// following applied business rules.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailServiceValidator : IPJDCommitmentChangeOrderDetailServiceValidator
    {
        private readonly ICustomDescriptionService customDescriptionService;
        private readonly IPJDCommitmentChangeOrderRepository pjdCCORepository;
        private readonly IPJDCommitmentChangeOrderDetailRepository pjdCCODRepository;
        private readonly IJCMCommitmentRepository jcmCommitmentRepository;
        private readonly IPJChangeRequestDetailRepository pjdChangeRequestDetailRepository;
        private readonly IPJCommitmentChangeOrderStatusService _pjCommitmentChangeOrderStatusService;

        /// <summary>
        ///     Initializes a new instance of the <see cref="PJDCommitmentChangeOrderDetailServiceValidator" /> class.
        /// </summary>
        public PJDCommitmentChangeOrderDetailServiceValidator(
            ICustomDescriptionService customDescriptionService,
            IPJDCommitmentChangeOrderRepository pjdCCORepository,
            IPJDCommitmentChangeOrderDetailRepository pjdCCODRepository,
            IJCMCommitmentRepository jcmCommitmentRepository,
            IPJChangeRequestDetailRepository pjdChangeRequestDetailRepository,
            IPJCommitmentChangeOrderStatusService pjCommitmentChangeOrderStatusService) 
        {
            // Every dependency is checked up front, so a missing one fails at construction rather
            // than partway through a save.
            ValidateParameter.IsNotNull(customDescriptionService, nameof(customDescriptionService));
            ValidateParameter.IsNotNull(pjdCCORepository, nameof(pjdCCORepository));
            ValidateParameter.IsNotNull(pjdCCODRepository, nameof(pjdCCODRepository));
            ValidateParameter.IsNotNull(jcmCommitmentRepository, nameof(jcmCommitmentRepository));
            ValidateParameter.IsNotNull(pjdChangeRequestDetailRepository, nameof(pjdChangeRequestDetailRepository));
            ValidateParameter.IsNotNull(pjCommitmentChangeOrderStatusService, nameof(pjCommitmentChangeOrderStatusService));

            this.customDescriptionService = customDescriptionService;
            this.pjdCCORepository = pjdCCORepository;
            this.pjdCCODRepository = pjdCCODRepository;
            this.jcmCommitmentRepository = jcmCommitmentRepository;
            this.pjdChangeRequestDetailRepository = pjdChangeRequestDetailRepository;
             _pjCommitmentChangeOrderStatusService =  pjCommitmentChangeOrderStatusService;
        }

        /// <inheritdoc />
        /// <summary>
        ///     Validates the service on the Project Accounting (PJ) DTO for the save of a Commitment Change Order detail.
        /// </summary>
        /// <param name="dto">The DTO.</param>
        /// <exception cref="T:System.ArgumentNullException">
        ///     Identifies the error raised when the passed DTO is null.
        /// </exception>
        public void ValidateSave(PJDCommitmentChangeOrderDetailSaveDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }
            // Checks run in a fixed order, and each one throws on its first failure. The caller
            // therefore sees only the first broken rule.
            ValidateJob(dto);
            this.ValidateCCO(dto);
            // A detail index of zero means a new detail line. Existence and concurrency checks
            // apply only to existing lines.
            if (!dto.CommitmentCODetailIndex.Equals(Math.Round(0d)))
            {
                this.ValidateCCOD(dto);
                this.ValidateConcurrency(dto);
            }            
            this.ValidateCommitment(dto);
            this.ValidateCRDetail(dto);
            this.ValidateCommitmentItem(dto);
            // The read-only check runs last, after every repository lookup, and applies to both
            // new and existing lines.
            if(this._pjCommitmentChangeOrderStatusService.IsReadOnlyForCurrentUser(dto.CommitmentCOIndex))
            {
                throw new AuthorizationException(string
                       .Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.PJCCOEditPermissionError)
                       .ApplyCustomDescriptions(this.customDescriptionService));
            }
        }

        public void ValidateSaveFromCRDetails(PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }            

            if (this.jcmCommitmentRepository.Get(new JCMCommitmentKey { Commitment = dto.Commitment }) == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingCore.Properties.ValidationMessages.JCCommitmentNoFound, dto.Commitment).ApplyCustomDescriptions(this.customDescriptionService));
            }
        }

        public void ValidateCreateCCODsFromCommitmentItem(PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO dto)
        {
            // An empty index list is rejected with the same null-argument error as a null DTO. A
            // null CommitmentItemIndexes throws from Any() instead.
            if (dto == null || !dto.CommitmentItemIndexes.Any())
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }
        }

        private void ValidateJob(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
        {            
            // Any of Extra, CostCode or Category needs a Job. When none of them is given, Job may
            // be left empty.
            if (!string.IsNullOrEmpty(pjdCCODSaveDTO.Extra) || !string.IsNullOrEmpty(pjdCCODSaveDTO.CostCode) || !string.IsNullOrEmpty(pjdCCODSaveDTO.Category))
            {
                if (string.IsNullOrEmpty(pjdCCODSaveDTO.Job) )
                {                    
                    throw new ValidationException(ValidationMessages.JobRequiredExtraCCCategorySupplied.ApplyCustomDescriptions(this.customDescriptionService));                    
                }
            }
        }

        private void ValidateCCO(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
        {            
            // Every detail line must belong to an existing change order, whether it is new or
            // existing.
            var ccoEntity = this.pjdCCORepository.Get(new PJDCommitmentChangeOrderKey() { Commitment_CO_Index = pjdCCODSaveDTO.CommitmentCOIndex });
            if (ccoEntity == null)
            {
                throw new ValidationException(ValidationMessages.PJCCONotFound.ApplyCustomDescriptions(this.customDescriptionService));
            }
        }

        private void ValidateCCOD(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
        {
            // The detail is looked up within its own change order, so a detail index that belongs
            // to another change order is reported as not found.
            var detailEntity = this.pjdCCODRepository.GetByCommitmentCOIndex(pjdCCODSaveDTO.CommitmentCOIndex).FirstOrDefault(ccod => ccod.Commitment_CO_Detail_Index.Equals(pjdCCODSaveDTO.CommitmentCODetailIndex));
            if (detailEntity == null)
            {
                throw new ValidationException(ValidationMessages.PJCCODNotFound.ApplyCustomDescriptions(this.customDescriptionService));
            }                        
        }

        private void ValidateConcurrency(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
        {
            var pjdccod = pjdCCODRepository.Get(new PJDCommitmentChangeOrderDetailKey() { Commitment_CO_Detail_Index = pjdCCODSaveDTO.CommitmentCODetailIndex });
            DateTime dateTimestamp;
            // An unparsable date and time is not treated as a conflict; only the operator
            // comparison then decides. If no stored detail is found, the null-conditional values
            // make both comparisons differ, so a ConcurrencyException is thrown.
            if  ((DateTime.TryParse(string.Format(CultureInfo.CurrentCulture, "{0} {1}", pjdCCODSaveDTO.DateStamp, pjdCCODSaveDTO.TimeStamp), out dateTimestamp) && !dateTimestamp.Equals(pjdccod?.DateTimeStamp)) 
                || !string.Equals(pjdCCODSaveDTO.OperatorStamp, pjdccod?.Operator_Stamp))            
            {
                throw new ConcurrencyException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCODConcurrencyDiffer, pjdCCODSaveDTO.OperatorStamp).ApplyCustomDescriptions(this.customDescriptionService));
            }
        }
        private void ValidateCommitment(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
        {
            var jcmCommitment = jcmCommitmentRepository.Get(new JCMCommitmentKey { Commitment = pjdCCODSaveDTO.Commitment });
            const short subcontractCommitmentType = 1;
            // A commitment that cannot be found skips this rule, because the null-conditional
            // comparison is then false.
            if(jcmCommitment?.Commitment_Type == subcontractCommitmentType)
            {
                // Subcontract commitments carry only amounts. Any non-zero Units or UnitCost, or
                // any unit description, is rejected.
                if(!pjdCCODSaveDTO.Units.Equals(Math.Round(0d)) || !pjdCCODSaveDTO.UnitCost.Equals(Math.Round(0d)) || !string.IsNullOrEmpty(pjdCCODSaveDTO.UnitDescription))
                {
                    throw new ValidationException(ValidationMessages.PJCCODHasUnitFieldsSubcontactType.ApplyCustomDescriptions(this.customDescriptionService));
                }
            }
        }

        private void ValidateCRDetail(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
        {
            // A link to a change order or a change request must also name the specific request
            // detail line.
            if(!pjdCCODSaveDTO.ChangeOrderIndex.Equals(Math.Round(0d)) || !pjdCCODSaveDTO.ChangeRequestIndex.Equals(Math.Round(0d)))
            {
                if (pjdCCODSaveDTO.ChangeRequestDetailIndex.Equals(Math.Round(0d)))
                {
                    throw new ValidationException(ValidationMessages.CRDIndexRequiredCOIndexCRIndexSupplied.ApplyCustomDescriptions(this.customDescriptionService));
                }
            }
            // A request detail index given without a change order or request index is still
            // checked for existence.
            if (!pjdCCODSaveDTO.ChangeRequestDetailIndex.Equals(Math.Round(0d)))
            {
                var changeRequestDetail = pjdChangeRequestDetailRepository.Get(new PJChangeRequestDetailKey { Change_Request_Detail_Index = pjdCCODSaveDTO.ChangeRequestDetailIndex });
                if (changeRequestDetail == null)
                {
                    throw new ValidationException(ValidationMessages.LinkedCRDetailNotFound.ApplyCustomDescriptions(this.customDescriptionService));
                }
            }
        }

        private void ValidateCommitmentItem(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
        {
            // A commitment item line with a zero amount must name a Job. Either a non-zero amount
            // or a Job is enough for the line to pass.
            if (pjdCCODSaveDTO.Amount.Equals(Math.Round(0d)) && string.IsNullOrEmpty(pjdCCODSaveDTO.Job) && !pjdCCODSaveDTO.CommitmentItemIndex.Equals(Math.Round(0d)))
            {
                throw new ValidationException(ValidationMessages.JobAndAmountRequiredCIIndexSupplied.ApplyCustomDescriptions(this.customDescriptionService));
            }
        }
    }
}
