/*
 * Each search is handed to the validator first and reaches the repository only if the validator
 * returns without throwing. GetByJob goes through AdvancedSearch, so its job and vendor filters
 * get the same checks as a full advanced search.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Commitment and commitment item searches read from SQL once the request is validated.
    /// </summary>
    public class JCMCommitmentListViewSQLService : IJCMCommitmentListViewSQLService
    {
        private readonly IJCMCommitmentListViewSQLRepository _repository;
        private readonly IJCMCommitmentListViewSQLServiceValidator _validator;

        public JCMCommitmentListViewSQLService(IJCMCommitmentListViewSQLRepository repository, IJCMCommitmentListViewSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        /// <summary>
        /// The validator returns void, so it can stop a bad search only by throwing before the
        /// repository is queried.
        /// </summary>
        public JCMCommitmentListReturnDTO AdvancedSearch(JCMCommitmentAdvancedSearchDTO dto)
        {
            _validator.ValidateAdvancedSearch(dto);
            return _repository.AdvancedSearch(dto);
        }

        /// <summary>
        /// The commitments of a job and/or vendor (either may be null), as commitment and description pairs.
        /// </summary>
        public List<KeyValuePairDTO> GetByJob(string job, string vendor)
        {
            // Only Job and Vendor are set, and every other search field keeps its default.
            var result = AdvancedSearch(new JCMCommitmentAdvancedSearchDTO { Job = job, Vendor = vendor });
            // Keeps the order of result.Items, with the commitment first and its description
            // second in each pair.
            return result.Items.Select(i => new KeyValuePairDTO(i.Commitment, i.Description)).ToList();
        }

        public JCMCommitmentItemListReturnDTO CommitmentItemSearch(JCMCommitmentItemSearchDTO dto)
        {
            _validator.ValidateCommitmentItemSearch(dto);
            return _repository.CommitmentItemSearch(dto);
        }
    }
}
