/*
 * Validates a commitment change order search, runs it in the repository, and copies each returned
 * row into a list item DTO. The total record count is taken from the repository's TotalRowCount
 * rather than counted from the mapped rows.
 */
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Searches commitment change orders once the request is validated, and returns the rows as list items.
    /// </summary>
    public class PJDCommitmentChangeOrderSQLService : IPJDCommitmentChangeOrderSQLService
    {
        private readonly IPJDCommitmentChangeOrderSQLRepository _repository;
        private readonly IPJDCommitmentChangeOrderSQLServiceValidator _validator;

        public PJDCommitmentChangeOrderSQLService(IPJDCommitmentChangeOrderSQLRepository repository,
            IPJDCommitmentChangeOrderSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public PJDCommitmentChangeOrderListReturnDTO Search(PJDCommitmentChangeOrderListSearchDTO dto)
        {
            // The search reaches the repository only if ValidateSearch returns without throwing.
            _validator.ValidateSearch(dto);
            var rows = _repository.Search(dto);
            // Each nullable index becomes 0 when missing and is then converted to double. For
            // example, a row with no Job_Index gets JobIndex 0. The other fields are copied as
            // they are. ToList runs the mapping once here, so Items holds a finished list rather
            // than a deferred query over rows.list.
            return new PJDCommitmentChangeOrderListReturnDTO
            {
                TotalRecordCount = rows.TotalRowCount,
                Items = rows.list.Select(r => new PJDCommitmentChangeOrderListItemDTO
                {
                    CommitmentCoIndex = (double)(r.Commitment_CO_Index ?? 0),
                    CommitmentIndex = (double)(r.Commitment_Index ?? 0),
                    Job = r.Job,
                    JobIndex = (double)(r.Job_Index ?? 0),
                    JobName = r.Job_Name,
                    Commitment = r.Commitment,
                    Number = r.Number,
                    Date = r.Date,
                    Description = r.Description,
                    Vendor = r.Vendor,
                    VendorName = r.Vendor_Name,
                    CommitmentOnHold = r.Commitment_On_Hold,
                    CommitmentClosed = r.Commitment_Closed,
                    Status = r.Status,
                    ReleaseToAccounting = r.Release_to_Accounting,
                    ReviseCommitment = r.Revise_Commitment,
                    Total = r.Total
                }).ToList()
            };
        }
    }
}
