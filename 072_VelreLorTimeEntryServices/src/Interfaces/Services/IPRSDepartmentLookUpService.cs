/*
 * Declares a lookup that returns department results for a TimeEntryDepartmentRequestDTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface IPRSDepartmentLookUpService
    {
        LookupResponse<TimeEntryDepartmentResponseDTO> GetList(TimeEntryDepartmentRequestDTO dto);
    }
}
