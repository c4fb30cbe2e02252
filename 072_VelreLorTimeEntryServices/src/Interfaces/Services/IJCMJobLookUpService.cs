/*
 * Declares a lookup that returns job results for a TimeEntryJobRequestDTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface IJCMJobLookUpService
    {
        LookupResponse<TimeEntryJobResponseDTO> GetList(TimeEntryJobRequestDTO dto);
    }
}
