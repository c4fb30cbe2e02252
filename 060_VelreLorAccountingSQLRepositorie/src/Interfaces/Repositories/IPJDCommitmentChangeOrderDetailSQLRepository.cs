using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// Interface for querying the PJD_DOCUMENT__COMMITMENT_CHANGE_ORDER_DETAIL_ChangeOrderListView.EnhancedLists table in the SUDA DB.
    /// </summary>
    public interface IPJDCommitmentChangeOrderDetailSQLRepository
    {
        /// <summary>
        /// Searches the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        PJDCommitmentChangeOrderDetailListReturnDTO Search(PJDCommitmentChangeOrderDetailListSearchDTO dto);
    }
}
