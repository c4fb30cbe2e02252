using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// Interface for querying the PJD_DOCUMENT__CHANGE_ORDER_Thin/JCCO_PROJECT__CHANGE_ORDER_Thin.EnhancedLists table in the SUDA DB.
    /// </summary>
    public interface IPJDChangeOrderSQLRepository
    {
        /// <summary>
        /// Searches the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Pending/Processed change orders.</returns>
        PJDChangeOrderListReturnDTO Search(PJDChangeOrderListSearchDTO dto);
    }
}
