/*
 * Declares labor queries for field reports: a list joined with contacts and earlier entries for
 * prefilling, wrapped in a prefill DTO.
 */
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFRLaborSQLService
    {
        PJF_FIELDREPORTS__LABOR_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto);

        PJFRObservationPrefillListDTO<
            PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.
                EnhancedList>
            GetListPreFillPrevious(PJFRObservationListDTO dto);
    }
}
