using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Interface for PJ Commitment Change Order Detail SQL Service.
    /// </summary>
    public interface IPJDCommitmentChangeOrderDetailSQLService
    {
        /// <summary>
        /// Commitment change order detail search.
        /// </summary>
        PJDCommitmentChangeOrderDetailListReturnDTO Search(PJDCommitmentChangeOrderDetailListSearchDTO dto);
    }
}
