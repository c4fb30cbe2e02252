/*
 * Declares work activity queries for field reports: a list joined with contact and job cost
 * information, and earlier entries for prefilling, wrapped in a prefill DTO.
 */
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFRWorkActivitiesSQLService
    {
        PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList GetList(
            PJFRObservationListDTO dto);

        PJFRObservationPrefillListDTO<
            PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList>
            GetListPreFillPrevious(PJFRObservationListDTO dto);
    }
}
