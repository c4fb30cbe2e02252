using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// Interface for querying the JCM_MASTER__COMMITMENT_LIST_VIEW_Thin table in the SUDA DB.
    /// </summary>
    public interface IJCMCommitmentListViewSQLRepository
    {
        /// <summary>
        /// Advanceds the search.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Commitment List Return DTO</returns>
        JCMCommitmentListReturnDTO AdvancedSearch(JCMCommitmentAdvancedSearchDTO dto);

        /// <summary>
        /// Commitment items search.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>JCM Commitment Item List Return DTO </returns>
        JCMCommitmentItemListReturnDTO CommitmentItemSearch(JCMCommitmentItemSearchDTO dto);
    }
}
