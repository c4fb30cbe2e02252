/*
 * Declares a lookup that returns EQ cost code results for a TimeEntryEQCostCodeRequestDTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface IEQMCostCodeLookUpService
    {
        LookupResponse<TimeEntryEQCostCodeResponseDTO> GetList(TimeEntryEQCostCodeRequestDTO dto);
    }
}
