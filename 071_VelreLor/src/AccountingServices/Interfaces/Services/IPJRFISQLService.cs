using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Interface for PJ RFI SQL Service.
    /// </summary>
    public interface IPJRFISQLService
    {
        /// <summary>
        /// Get a list of Open for Me RFI's.
        /// </summary>
        /// <returns></returns>
        RFI_List.EnhancedList GetRFIList(RFIListDTO request);

        /// <summary>
        /// Gets the count of RFIs associated with a particular job
        /// </summary>
        /// <returns></returns>
        long GetRFICount(PJRFICountDTO pjRFICountDTO);
    }
}
