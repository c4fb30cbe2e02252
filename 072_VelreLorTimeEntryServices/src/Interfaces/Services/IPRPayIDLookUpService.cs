/*
 * Declares a lookup that returns pay ID results for a TimeEntryPayIdRequestDTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface IPRPayIDLookUpService
    {
        LookupResponse<TimeEntryPayIdResponseDTO> GetPRSPayIds(TimeEntryPayIdRequestDTO dto);
    }
}
