using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    /// <summary>
    /// Lookup contract for unions, returning the matches wrapped in a LookupResponse for the
    /// caller.
    /// </summary>
    public interface IPRSUnionLookUpService
    {
        /// <summary>
        /// Gets the list of Union results
        /// </summary>
        /// <param name="dto">Union request data</param>
        /// <returns>Union list</returns>
        LookupResponse<TimeEntryUnionResponseDTO> GetPRSUnions(TimeEntryUnionRequestDTO dto);
    }
}
