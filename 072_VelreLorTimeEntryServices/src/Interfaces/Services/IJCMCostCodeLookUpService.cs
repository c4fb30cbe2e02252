/*
 * Declares a lookup that returns cost code results for a TimeEntryCostCodeRequestDTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface IJCMCostCodeLookUpService
    {
        LookupResponse<TimeEntryCostCodeResponseDTO> GetJCMCostCode(TimeEntryCostCodeRequestDTO dto);
    }
}
