/*
 * Declares a mapper that turns EQEquipment entities into a list of TimeEntryEquipmentResponseDTO
 * objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IEQMEquipmentLookUpDataMapper
    {
        IList<TimeEntryEquipmentResponseDTO> MapToList(IEnumerable<EQEquipment> entities);
    }
}
