using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for the RFI SQL Repository
    /// </summary>
    public interface IPJRFISQLRepository
    {
        /// <summary>
        /// Retrieve a count of rfi's by the provided arguments.
        /// </summary>
        /// <param name="pjRFICountDTO">The PJ RFI count dto.</param>
        /// <returns></returns>
        long GetRFICount(PJRFICountDTO pjRFICountDTO);

        /// <summary>
        /// Retrieve a list of rfi's by the provided arguments.
        /// </summary>
        /// <param name="selectProperties">The select properties.</param>
        /// <returns>RFI_List.EnhancedList</returns>
        RFI_List.EnhancedList GetRFIList(RFIListDTO selectProperties);
    }
}
