using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Interface for PJ Change Order SQL Service.
    /// </summary>
    public interface IPJDChangeOrderSQLService
    {
        /// <summary>
        /// Change order search, returning the list wrapper.
        /// </summary>
        PJDChangeOrderListReturnDTO Search(PJDChangeOrderListSearchDTO dto);
    }
}
