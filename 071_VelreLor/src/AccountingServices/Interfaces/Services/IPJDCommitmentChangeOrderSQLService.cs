using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Interface for PJ Commitment Change Order SQL Service.
    /// </summary>
    public interface IPJDCommitmentChangeOrderSQLService
    {
        /// <summary>
        /// Commitment change order search.
        /// </summary>
        PJDCommitmentChangeOrderListReturnDTO Search(PJDCommitmentChangeOrderListSearchDTO dto);
    }
}
