/*
 * Creates and updates the detail lines of commitment change orders in three ways. A line can come
 * from a single DTO, one line can be made per listed commitment item, or one per change request
 * detail, which is then linked back to its new line. Every path writes through SaveOne inside a
 * transaction from the transaction factory and commits only after all of its lines are written.
 * SaveOne takes new keys from the key factory, maps through the detail mapper, and recomputes the
 * parent order's total from its stored lines after each write.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Saves the detail lines of commitment change orders, alone or made from commitment items or change request
    /// details, and keeps the change order's total equal to the sum of its lines.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailService : IPJDCommitmentChangeOrderDetailService
    {
        /// <summary>
        /// Compared with the commitment's Commitment_Type in IsSubcontract. When they are equal,
        /// generated lines get their unit fields zeroed or nulled.
        /// </summary>
        private const short SubcontractCommitmentType = 1;

        private readonly IPJDCommitmentChangeOrderDetailMapper _detailMapper;
        private readonly IPJDCommitmentChangeOrderDetailRepository _detailRepository;
        private readonly IPJDCommitmentChangeOrderDetailServiceValidator _validator;
        private readonly IJCMCommitmentItemService _commitmentItemService;
        private readonly IPJDCommitmentChangeOrderRepository _ccoRepository;
        private readonly IPJChangeRequestDetailRepository _changeRequestDetailRepository;
        private readonly IPJJobRepository _pjJobRepository;
        private readonly IPJKeyFactoryRepository _keyFactoryRepository;
        private readonly IPervasiveTransactionFactory _transactionFactory;
        private readonly IJCMCommitmentRepository _commitmentRepository;

        public PJDCommitmentChangeOrderDetailService(IPJDCommitmentChangeOrderDetailMapper detailMapper,
            IPJDCommitmentChangeOrderDetailRepository detailRepository, IPJDCommitmentChangeOrderDetailServiceValidator validator,
            IJCMCommitmentItemService commitmentItemService, IPJDCommitmentChangeOrderRepository ccoRepository,
            IPJChangeRequestDetailRepository changeRequestDetailRepository, IPJJobRepository pjJobRepository,
            IPJDCommitmentChangeOrderMapper ccoMapper, IPJKeyFactoryRepository keyFactoryRepository,
            IPervasiveTransactionFactory transactionFactory, IPJDCommitmentChangeOrderBaseServiceValidator ccoValidator,
            IAPMasterControlsRepository apMasterControlsRepository, IPJChangeRequestRepository changeRequestRepository,
            IPJMasterSettingsRepository pjMasterSettingsRepository, IJCMCommitmentRepository commitmentRepository,
            IPJDocumentContactService documentContactService, ITXMMasterTaxGroupGeneralRepository taxGroupRepository)
        {
            _detailMapper = detailMapper ?? throw new ArgumentNullException(nameof(detailMapper));
            _detailRepository = detailRepository ?? throw new ArgumentNullException(nameof(detailRepository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _commitmentItemService = commitmentItemService ?? throw new ArgumentNullException(nameof(commitmentItemService));
            _ccoRepository = ccoRepository ?? throw new ArgumentNullException(nameof(ccoRepository));
            _changeRequestDetailRepository = changeRequestDetailRepository ?? throw new ArgumentNullException(nameof(changeRequestDetailRepository));
            _pjJobRepository = pjJobRepository ?? throw new ArgumentNullException(nameof(pjJobRepository));
            _keyFactoryRepository = keyFactoryRepository ?? throw new ArgumentNullException(nameof(keyFactoryRepository));
            _transactionFactory = transactionFactory ?? throw new ArgumentNullException(nameof(transactionFactory));
            _commitmentRepository = commitmentRepository ?? throw new ArgumentNullException(nameof(commitmentRepository));
        }

        /// <summary>
        /// Validation runs before the transaction opens, so a rejected DTO never starts one. Commit
        /// is reached only when SaveOne returns.
        /// </summary>
        public PJDCommitmentChangeOrderDetailSaveDTO Save(PJDCommitmentChangeOrderDetailSaveDTO dto)
        {
            _validator.ValidateSave(dto);
            using (var transaction = _transactionFactory.CreateTransaction())
            {
                var saved = SaveOne(dto);
                transaction.Commit();
                return saved;
            }
        }

        public List<PJDCommitmentChangeOrderDetailSaveDTO> CreateCCODsFromCommitmentItem(PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO dto)
        {
            _validator.ValidateCreateCCODsFromCommitmentItem(dto);
            // The order is read once before the loop, and its Commitment decides subcontract
            // handling for every generated line.
            var cco = _ccoRepository.Get(new PJDCommitmentChangeOrderKey { Commitment_CO_Index = dto.CommitmentCoIndex })
                ?? throw new ItemNotFoundException("Commitment Change Order " + dto.CommitmentCoIndex.ToString(CultureInfo.InvariantCulture));
            var subcontract = IsSubcontract(cco.Commitment);
            var created = new List<PJDCommitmentChangeOrderDetailSaveDTO>();
            using (var transaction = _transactionFactory.CreateTransaction())
            {
                // Lines are made in the order of CommitmentItemIndexes. A missing item throws
                // mid-loop, so Commit is not reached for lines already written in this call.
                foreach (var itemIndex in dto.CommitmentItemIndexes)
                {
                    var item = _commitmentItemService.GetByDocIndex(itemIndex)
                        ?? throw new ItemNotFoundException("Commitment Item " + itemIndex.ToString(CultureInfo.InvariantCulture));
                    // CommitmentCODetailIndex stays 0, so SaveOne adds a new line. Units and
                    // Amount are not taken from the item and keep their defaults. For a
                    // subcontract, UnitCost becomes 0 and UnitDescription null.
                    var detail = new PJDCommitmentChangeOrderDetailSaveDTO
                    {
                        CommitmentCOIndex = cco.Commitment_CO_Index,
                        Commitment = item.Commitment,
                        CommitmentItem = item.Item_Number,
                        CommitmentItemIndex = item.CI_Doc_Index,
                        Description = item.Description,
                        Job = item.Job,
                        JobIndex = JobIndexOf(item.Job),
                        Extra = item.Extra,
                        CostCode = item.Cost_Code,
                        Category = item.Category,
                        TaxGroup = item.Tax_Group,
                        UnitCost = subcontract ? 0 : item.Unit_Cost,
                        UnitDescription = subcontract ? null : item.Unit_Description,
                        UsedMatchingCommitmentItem = true
                    };
                    // Each built line goes through the same check as a single Save before it is
                    // written.
                    _validator.ValidateSave(detail);
                    created.Add(SaveOne(detail));
                }
                transaction.Commit();
            }
            return created;
        }

        public PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO CreateCCODsFromCRDetails(PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO dto)
        {
            // Problems with individual change request details are gathered into the response
            // rather than thrown, so the transaction commits the lines that could be made even
            // when some details are reported.
            _validator.ValidateSaveFromCRDetails(dto);
            var response = new PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO();
            using (var transaction = _transactionFactory.CreateTransaction())
            {
                CreateFromCRDetails(dto, response);
                transaction.Commit();
            }
            return response;
        }

        /// <summary>
        /// Makes one detail a change request detail, inside the caller's transaction, and links the change request
        /// detail to it. A detail that is missing or already on a commitment change order is reported, not made.
        /// </summary>
        private void CreateFromCRDetails(PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO dto, PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO response)
        {
            // Subcontract handling here follows the request's Commitment, not a stored change
            // order.
            var subcontract = IsSubcontract(dto.Commitment);
            // A null CRDIndexes list is treated as empty, which gives an empty response.
            foreach (var crdIndex in dto.CRDIndexes ?? new List<double>())
            {
                var crd = _changeRequestDetailRepository.Get(new PJChangeRequestDetailKey { Change_Request_Detail_Index = crdIndex });
                if (crd == null)
                {
                    response.Errors.Add(string.Format(CultureInfo.CurrentCulture, "Change request detail {0} was not found.", crdIndex));
                    continue;
                }
                // A nonzero Commitment_CO_Detail_Index means the detail is already linked to a
                // line. It is skipped so each change request detail gets at most one line.
                if (crd.Commitment_CO_Detail_Index != 0)
                {
                    response.Errors.Add(string.Format(CultureInfo.CurrentCulture, "Change request detail {0} is already on a commitment change order.", crdIndex));
                    continue;
                }
                // Amount and PreTaxAmount both take Total_Cost even when Units and UnitCost are
                // zeroed. For example, a subcontract detail of 4 units at 25 with Total_Cost 100
                // gives Units 0, UnitCost 0 and Amount 100.
                var detail = new PJDCommitmentChangeOrderDetailSaveDTO
                {
                    CommitmentCOIndex = dto.CommitmentCOIndex,
                    Commitment = dto.Commitment,
                    Description = crd.Description,
                    Job = crd.Job,
                    JobIndex = crd.Job_Index,
                    Extra = crd.Extra,
                    CostCode = crd.Cost_Code,
                    Category = crd.Category,
                    Units = subcontract ? 0 : crd.Quantity,
                    UnitCost = subcontract ? 0 : crd.Unit_Cost,
                    UnitDescription = subcontract ? null : crd.Unit_Of_Measure,
                    Amount = crd.Total_Cost,
                    PreTaxAmount = crd.Total_Cost,
                    ReferenceNo = crd.Reference_Number,
                    PriceDate = crd.Price_Date,
                    ChangeRequestIndex = crd.Change_Request_Index,
                    ChangeRequestDetailIndex = crd.Change_Request_Detail_Index
                };
                var saved = SaveOne(detail);
                // The link back uses the saved DTO because the new line's key exists only after
                // SaveOne takes it from the key factory.
                crd.Commitment_CO_Index = saved.CommitmentCOIndex;
                crd.Commitment_CO_Detail_Index = saved.CommitmentCODetailIndex;
                _changeRequestDetailRepository.Update(crd);
                response.CommitmentCODetails.Add(saved);
            }
        }

        private PJDCommitmentChangeOrderDetailSaveDTO SaveOne(PJDCommitmentChangeOrderDetailSaveDTO dto)
        {
            PJDCommitmentChangeOrderDetail entity;
            // An index of exactly 0 means a new line; any other value is loaded and overwritten.
            if (dto.CommitmentCODetailIndex.Equals(0d))
            {
                // The key is the LastIndex returned by IncrementIndex on the "PJ Document"
                // counter. It is set before CopyToEntity, which does not touch the key.
                entity = new PJDCommitmentChangeOrderDetail
                {
                    Commitment_CO_Detail_Index = _keyFactoryRepository.IncrementIndex(new PJKeyFactoryKey { Name = "PJ Document" }).LastIndex
                };
                _detailMapper.CopyToEntity(dto, entity);
                _detailRepository.Add(entity);
            }
            else
            {
                entity = _detailRepository.Get(new PJDCommitmentChangeOrderDetailKey { Commitment_CO_Detail_Index = dto.CommitmentCODetailIndex });
                _detailMapper.CopyToEntity(dto, entity);
                _detailRepository.Update(entity);
            }
            // Runs after every single write, so a multi-line create recomputes the total once per
            // line, each time over all stored lines of the order.
            UpdateTotal(entity.Commitment_CO_Index);
            // Re-reading by PrimaryKey maps the row as stored when Get finds it; otherwise the
            // in-memory entity is mapped.
            var saved = _detailMapper.ToSaveDTO(_detailRepository.Get(entity.PrimaryKey) ?? entity);
            // The mapper does not carry UsedMatchingCommitmentItem, so the caller's value is
            // copied onto the result.
            saved.UsedMatchingCommitmentItem = dto.UsedMatchingCommitmentItem;
            return saved;
        }

        /// <summary>
        /// The change order's total is the sum of its lines' amounts.
        /// </summary>
        private void UpdateTotal(double ccoIndex)
        {
            var cco = _ccoRepository.Get(new PJDCommitmentChangeOrderKey { Commitment_CO_Index = ccoIndex });
            // A missing change order leaves no total to update.
            if (cco == null) return;
            var total = _detailRepository.GetByCommitmentCOIndex(ccoIndex).Sum(d => d.Amount);
            // Writes only when the total changed. For example, lines of 100 and 250.5 sum to
            // 350.5, and an order already at 350.5 is not updated.
            if (cco.Total.Equals(total)) return;
            cco.Total = total;
            _ccoRepository.Update(cco);
        }

        private bool IsSubcontract(string commitment)
        {
            // A commitment that is not found gives a null type, which never equals the constant,
            // so it counts as not a subcontract.
            return _commitmentRepository.Get(new JCMCommitmentKey { Commitment = commitment })?.Commitment_Type == SubcontractCommitmentType;
        }

        private double JobIndexOf(string job)
        {
            // A null or empty job returns 0 without a lookup, and a job with no PJ job record also
            // returns 0.
            return string.IsNullOrEmpty(job) ? 0 : _pjJobRepository.GetByJcJob(job)?.JobIndex ?? 0;
        }
    }
}
