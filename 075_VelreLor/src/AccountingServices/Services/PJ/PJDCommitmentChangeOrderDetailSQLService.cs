/*
 * Validates a commitment change order detail search and then returns the repository's search
 * result unchanged.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Searches the details of a commitment change order once the request is validated.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailSQLService : IPJDCommitmentChangeOrderDetailSQLService
    {
        private readonly IPJDCommitmentChangeOrderDetailSQLRepository _repository;
        private readonly IPJDCommitmentChangeOrderDetailSQLServiceValidator _validator;

        public PJDCommitmentChangeOrderDetailSQLService(IPJDCommitmentChangeOrderDetailSQLRepository repository,
            IPJDCommitmentChangeOrderDetailSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public PJDCommitmentChangeOrderDetailListReturnDTO Search(PJDCommitmentChangeOrderDetailListSearchDTO dto)
        {
            // The result of ValidateSearch is not checked, so an invalid search is stopped only if
            // this call throws. It must stay ahead of the repository call so that a rejected
            // request never reaches the repository.
            _validator.ValidateSearch(dto);
            return _repository.Search(dto);
        }
    }
}
