/*
 * Flows run through one repository per table and commit through a transaction from the factory
 * whenever rows are written. GetByCCOIndex maps the header and adds display values looked up one
 * by one. Save inserts or updates the header and then replaces its From and To contacts in the
 * same transaction. Delete clears each detail's change request link, contacts and row before it
 * removes the header's contacts and the header. CreateCCOFromCommitment commits the new header
 * first and only then hands any change request detail indexes to the detail service, so detail
 * errors come back in the response and do not undo the header.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.Data.CRE;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Reads, saves, deletes and creates commitment change orders with their From and To contacts; creating one for a
    /// commitment numbers it after the commitment's last change order and adds details from change request details.
    /// </summary>
    public class PJDCommitmentChangeOrderFullService : IPJDCommitmentChangeOrderFullService
    {
        private readonly IPJDCommitmentChangeOrderRepository _ccoRepository;
        private readonly IPJDCommitmentChangeOrderDetailRepository _detailRepository;
        private readonly IPJJobRepository _pjJobRepository;
        private readonly IAPVendorRepository _vendorRepository;
        private readonly IPJDCommitmentChangeOrderMapper _mapper;
        private readonly IPJKeyFactoryRepository _keyFactoryRepository;
        private readonly IPJChangeRequestDetailRepository _changeRequestDetailRepository;
        private readonly IJCMCommitmentRepository _commitmentRepository;
        private readonly IPJDCommitmentChangeOrderFullServiceValidator _validator;
        private readonly IPervasiveTransactionFactory _transactionFactory;
        private readonly IPJDCommitmentChangeOrderBaseServiceValidator _saveValidator;
        private readonly IPJDocumentContactService _documentContactService;
        private readonly IPJDCommitmentChangeOrderDetailService _detailService;

        /// <summary>
        /// Every dependency kept in a field is checked, and a null one throws ArgumentNullException
        /// naming that parameter, so a missing registration fails here rather than on first use.
        /// </summary>
        public PJDCommitmentChangeOrderFullService(IPJDocumentContactRepository documentContactRepository,
            IPJDCommitmentChangeOrderRepository ccoRepository, IPJDCommitmentChangeOrderDetailRepository detailRepository,
            IPJJobRepository pjJobRepository, IAPVendorRepository vendorRepository, IPJDCommitmentChangeOrderMapper mapper,
            IPJKeyFactoryRepository keyFactoryRepository, IPJChangeRequestDetailRepository changeRequestDetailRepository,
            IJCMCommitmentRepository commitmentRepository, IJCMCommitmentItemRepository commitmentItemRepository,
            IPJDCommitmentChangeOrderFullServiceValidator validator, IPervasiveTransactionFactory transactionFactory,
            IPJDCommitmentChangeOrderBaseServiceValidator saveValidator, IPJDocumentContactService documentContactService,
            IPJDCommitmentChangeOrderDetailService detailService)
        {
            _ccoRepository = ccoRepository ?? throw new ArgumentNullException(nameof(ccoRepository));
            _detailRepository = detailRepository ?? throw new ArgumentNullException(nameof(detailRepository));
            _pjJobRepository = pjJobRepository ?? throw new ArgumentNullException(nameof(pjJobRepository));
            _vendorRepository = vendorRepository ?? throw new ArgumentNullException(nameof(vendorRepository));
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _keyFactoryRepository = keyFactoryRepository ?? throw new ArgumentNullException(nameof(keyFactoryRepository));
            _changeRequestDetailRepository = changeRequestDetailRepository ?? throw new ArgumentNullException(nameof(changeRequestDetailRepository));
            _commitmentRepository = commitmentRepository ?? throw new ArgumentNullException(nameof(commitmentRepository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _transactionFactory = transactionFactory ?? throw new ArgumentNullException(nameof(transactionFactory));
            _saveValidator = saveValidator ?? throw new ArgumentNullException(nameof(saveValidator));
            _documentContactService = documentContactService ?? throw new ArgumentNullException(nameof(documentContactService));
            _detailService = detailService ?? throw new ArgumentNullException(nameof(detailService));
        }

        /// <summary>
        /// Each display value is fetched on its own and falls back to null: no contact of that
        /// usage, an empty vendor code or unknown vendor, a zero job index or unknown job.
        /// </summary>
        public PJDCommitmentChangeOrderItemFullDTO GetByCCOIndex(double ccoIndex)
        {
            _validator.ValidateGet(ccoIndex);
            var cco = _ccoRepository.Get(new PJDCommitmentChangeOrderKey { Commitment_CO_Index = ccoIndex });
            var commitment = _commitmentRepository.Get(new JCMCommitmentKey { Commitment = cco.Commitment });
            // The type is set only when the commitment exists and its stored number is a defined
            // CommitmentType member; a stored value outside the enum gives null for both the type
            // and its text instead of an undefined enum value.
            var commitmentType = commitment != null && Enum.IsDefined(typeof(CommitmentType), (int)commitment.Commitment_Type)
                ? (CommitmentType?)commitment.Commitment_Type : null;
            return new PJDCommitmentChangeOrderItemFullDTO
            {
                CommitmentCOItem = _mapper.ToItemDTO(cco),
                FromContactID = ContactOf(ccoIndex, PJDocumentContactUsage.From),
                ToContactID = ContactOf(ccoIndex, PJDocumentContactUsage.To),
                VendorName = string.IsNullOrEmpty(cco.Vendor) ? null : _vendorRepository.Get(cco.Vendor)?.Name,
                CommitmentType = commitmentType,
                CommitmentTypeText = commitmentType?.GetDescription(),
                JobDescription = cco.Job_Index.Equals(0d) ? null : _pjJobRepository.Get(cco.Job_Index)?.Description
            };
        }

        public void Delete(double ccoIndex)
        {
            var cco = _ccoRepository.Get(new PJDCommitmentChangeOrderKey { Commitment_CO_Index = ccoIndex });
            _validator.ValidateDelete(cco);
            if (cco == null)
            {
                throw new ItemNotFoundException("Commitment Change Order " + ccoIndex.ToString(CultureInfo.InvariantCulture));
            }
            // Details go first: each one's change request detail is unlinked, its contacts are
            // deleted and its row removed, and only then are the header's contacts and the header
            // removed. Commit is the last statement, so an exception on any row leaves the
            // transaction disposed without Commit.
            using (var transaction = _transactionFactory.CreateTransaction())
            {
                foreach (var detail in _detailRepository.GetByCommitmentCOIndex(ccoIndex))
                {
                    UnlinkChangeRequestDetail(detail);
                    _documentContactService.Delete(detail.Commitment_CO_Detail_Index);
                    _detailRepository.Remove(detail.PrimaryKey);
                }
                _documentContactService.Delete(ccoIndex);
                _ccoRepository.Remove(cco.PrimaryKey);
                transaction.Commit();
            }
        }

        public PJDCommitmentChangeOrderSaveDTO Save(PJDCommitmentChangeOrderSaveDTO dto)
        {
            _saveValidator.ValidateSave(dto);
            try
            {
                using (var transaction = _transactionFactory.CreateTransaction())
                {
                    PJDCommitmentChangeOrder entity;
                    // A zero index means a new header; its index comes from the key factory, and
                    // the number is worked out after CopyToEntity because NextNumber needs the
                    // commitment index that the DTO supplies.
                    if (dto.CommitmentCOIndex.Equals(0d))
                    {
                        entity = new PJDCommitmentChangeOrder { Commitment_CO_Index = NextDocumentIndex() };
                        _mapper.CopyToEntity(dto, entity);
                        // A blank or whitespace number is replaced; for example, if the
                        // commitment's last change order number is 4, the new one becomes "5".
                        if (string.IsNullOrWhiteSpace(entity.Number))
                        {
                            entity.Number = NextNumber(entity.Commitment_Index);
                        }
                        _ccoRepository.Add(entity);
                    }
                    else
                    {
                        // The stored row is read and overwritten with every field that
                        // CopyToEntity copies, so fields it does not copy keep their stored
                        // values.
                        entity = _ccoRepository.Get(new PJDCommitmentChangeOrderKey { Commitment_CO_Index = dto.CommitmentCOIndex });
                        _mapper.CopyToEntity(dto, entity);
                        _ccoRepository.Update(entity);
                    }
                    // Both usages are always rewritten, so leaving a contact ID empty in the DTO
                    // clears that contact.
                    SetContact(entity, PJDocumentContactUsage.From, dto.FromContactID);
                    SetContact(entity, PJDocumentContactUsage.To, dto.ToContactID);
                    transaction.Commit();
                    // The header is read back after Commit so the result shows what the repository
                    // stored; the in-memory entity is used only when that read returns null. The
                    // contact IDs are echoed from the request as sent, not read back.
                    var saved = _mapper.ToSaveDTO(_ccoRepository.Get(entity.PrimaryKey) ?? entity);
                    saved.FromContactID = dto.FromContactID;
                    saved.ToContactID = dto.ToContactID;
                    return saved;
                }
            }
            catch (DataConflictWithObjectException e)
            {
                // The data layer's conflict exception is rethrown as ConcurrencyException with the
                // same message.
                throw new ConcurrencyException(e.Message);
            }
        }

        public PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO CreateCCOFromCommitment(PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO dto)
        {
            _validator.ValidateCreateCCOFromCommitment(dto);
            var commitment = _commitmentRepository.Get(new JCMCommitmentKey { Commitment = dto.Commitment });
            // The PJ job is found by the commitment's job code; with no code or no matching PJ
            // job, the job index stays 0.
            var pjJob = string.IsNullOrEmpty(commitment.Job) ? null : _pjJobRepository.GetByJcJob(commitment.Job);
            var cco = new PJDCommitmentChangeOrder
            {
                Commitment_CO_Index = 0,
                Commitment = commitment.Commitment,
                Commitment_Index = commitment.Doc_ID,
                Vendor = commitment.Vendor,
                Job = commitment.Job,
                Job_Index = pjJob?.JobIndex ?? 0,
                Description = commitment.Description,
                Date = DateTime.Today,
                Status = (short)PJCommitmentChangeOrderStatusEnum.NotIssued
            };
            // Index and number are taken inside the transaction that adds the header. That
            // transaction is committed before any detail is created, so the header stays even if
            // every detail fails.
            using (var transaction = _transactionFactory.CreateTransaction())
            {
                cco.Commitment_CO_Index = NextDocumentIndex();
                cco.Number = NextNumber(cco.Commitment_Index);
                _ccoRepository.Add(cco);
                transaction.Commit();
            }

            var response = new PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO { CommitmentCOIndex = cco.Commitment_CO_Index };
            // Details are created only for a non-null, non-empty ID list. Their errors are joined
            // one per line into Errors, and the response still carries the new header index.
            if (dto.ChangeRequestDetailIdList != null && dto.ChangeRequestDetailIdList.Any())
            {
                var details = _detailService.CreateCCODsFromCRDetails(new PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO
                {
                    CommitmentCOIndex = cco.Commitment_CO_Index,
                    Commitment = cco.Commitment,
                    CRDIndexes = dto.ChangeRequestDetailIdList
                });
                if (details.Errors.Any())
                {
                    response.Errors = string.Join(Environment.NewLine, details.Errors);
                }
            }
            return response;
        }

        private double NextDocumentIndex()
        {
            // Increments the key factory entry named "PJ Document" and returns its new LastIndex,
            // so each call yields the next value of that shared counter.
            return _keyFactoryRepository.IncrementIndex(new PJKeyFactoryKey { Name = "PJ Document" }).LastIndex;
        }

        /// <summary>
        /// A new change order is numbered one past the commitment's last.
        /// </summary>
        private string NextNumber(double commitmentIndex)
        {
            // Formatting with the invariant culture makes the number's text the same under any
            // thread culture; a last number of 1234 gives "1235".
            return (_ccoRepository.GetLastCCONumberByCommitmentCOIndex(commitmentIndex) + 1).ToString(CultureInfo.InvariantCulture);
        }

        private string ContactOf(double ccoIndex, PJDocumentContactUsage usage)
        {
            // Only the first contact of the usage is returned, with its ID text upper-cased; null
            // comes back when the document has none.
            var contact = _documentContactService.Retrieve(ccoIndex, usage).FirstOrDefault();
            return contact?.ContactId.ToString().ToUpperInvariant();
        }

        private void SetContact(PJDCommitmentChangeOrder cco, PJDocumentContactUsage usage, string contactId)
        {
            // The old contact of this usage is always deleted first. A new one is linked, with the
            // header's job index, only if contactId parses as a GUID, so null, empty or
            // unparseable text leaves the usage with no contact.
            _documentContactService.Delete(cco.Commitment_CO_Index, usage);
            if (Guid.TryParse(contactId, out var id))
            {
                _documentContactService.AssociateContacts(cco.Commitment_CO_Index, usage, new List<Guid> { id }, cco.Job_Index);
            }
        }

        private void UnlinkChangeRequestDetail(PJDCommitmentChangeOrderDetail detail)
        {
            // A detail whose change request detail index is 0 has no link to clear.
            if (detail.Change_Request_Detail_Index.Equals(0d)) return;
            var crd = _changeRequestDetailRepository.Get(new PJChangeRequestDetailKey { Change_Request_Detail_Index = detail.Change_Request_Detail_Index });
            // The change request detail is cleared only while it still points at this very change
            // order detail, so a link now held by another detail is left alone; a missing row is
            // skipped.
            if (crd == null || !crd.Commitment_CO_Detail_Index.Equals(detail.Commitment_CO_Detail_Index)) return;
            crd.Commitment_CO_Index = 0;
            crd.Commitment_CO_Detail_Index = 0;
            _changeRequestDetailRepository.Update(crd);
        }
    }
}
