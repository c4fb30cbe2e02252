/*
 * Declares a lookup that returns equipment results for a TimeEntryEquipmentRequestDTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface IEQPayrollLookupService
    {
        LookupResponse<TimeEntryEquipmentResponseDTO> GetList(TimeEntryEquipmentRequestDTO dto);
    }
}
