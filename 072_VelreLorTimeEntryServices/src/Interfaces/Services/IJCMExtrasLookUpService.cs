/*
 * Declares a lookup that returns extras results for a TimeEntryExtrasRequestDTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface IJCMExtrasLookUpService
    {
        LookupResponse<TimeEntryExtrasResponseDTO> GetJCMExtras(TimeEntryExtrasRequestDTO dto);
    }
}
