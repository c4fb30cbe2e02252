/*
 * Declares a lookup that returns union class results for a TimeEntryUnionClassRequestDTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface IPRSUnionClassLookUpService
    {
        LookupResponse<TimeEntryUnionClassResponseDTO> GetPRSUnionClasses(TimeEntryUnionClassRequestDTO dto);
    }
}
