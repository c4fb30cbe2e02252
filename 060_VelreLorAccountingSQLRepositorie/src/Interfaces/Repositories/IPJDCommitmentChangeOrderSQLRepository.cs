using SUDA = Sage.ALLAREL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// Interface for querying the COMMITMENT_CHANGE_ORDER_LIST_VIEW.EnhancedLists table in the SUDA DB.
    /// </summary>
    public interface IPJDCommitmentChangeOrderSQLRepository
    {
        /// <summary>
        /// Searches the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Pending/Processed commitment change orders.</returns>
        SUDA.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.EnhancedList Search(PJDCommitmentChangeOrderListSearchDTO dto);
    }
}
