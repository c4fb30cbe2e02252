/*
 * Declares subcontractor queries for field reports: a list-form query and earlier entries for
 * prefilling, wrapped in a prefill DTO, from one observation DTO.
 */
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFRSubcontractorSQLService
    {
        PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto);

        PJFRObservationPrefillListDTO<
            PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.
                EnhancedList>
            GetListPreFillPrevious(PJFRObservationListDTO dto);
    }
}
