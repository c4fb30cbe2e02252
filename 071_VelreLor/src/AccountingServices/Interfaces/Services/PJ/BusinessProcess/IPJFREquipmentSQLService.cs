/*
 * Declares equipment queries for field reports: a list joined with contacts and a prefill list of
 * earlier entries, both selected by one observation list DTO.
 */
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFREquipmentSQLService
    {
        PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto);

        PJFRObservationPrefillListDTO<
            PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.
                EnhancedList>
            GetListPreFillPrevious(PJFRObservationListDTO dto);
    }
}
