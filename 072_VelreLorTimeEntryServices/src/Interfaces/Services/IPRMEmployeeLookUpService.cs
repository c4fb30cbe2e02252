/*
 * Declares an employee lookup that returns TimeEntryEmployeeResponseDTO results for a
 * TimeEntryEmployeeRequestDTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface IPRMEmployeeLookUpService
    {
        LookupResponse<TimeEntryEmployeeResponseDTO> GetListByEmployeeStatus(TimeEntryEmployeeRequestDTO dto);
    }
}
