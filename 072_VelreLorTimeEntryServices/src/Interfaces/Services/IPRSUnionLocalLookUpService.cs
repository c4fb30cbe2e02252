using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    /// <summary>
    /// Lookup contract for union locals; the request DTO carries the filter and the result comes
    /// wrapped in a LookupResponse.
    /// </summary>
    public interface IPRSUnionLocalLookUpService
    {
        /// <summary>
        /// Gets the list of Union Local results
        /// </summary>
        /// <param name="dto">Union Local request data</param>
        /// <returns>Union Local list</returns>
        LookupResponse<TimeEntryUnionLocalResponseDTO> GetPRSUnionLocals(TimeEntryUnionLocalRequestDTO dto);
    }
}
