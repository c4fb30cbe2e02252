/*
 * Declares a lookup that returns category results for a TimeEntryCategoryRequestDTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface IJCMCategoriesLookUpService
    {
        LookupResponse<TimeEntryCategoryResponseDTO> GetList(TimeEntryCategoryRequestDTO dto);
    }
}
