/*
 * Declares payroll time queries for field reports: a list joined with employees and earlier
 * entries for prefilling, wrapped in a prefill DTO.
 */
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFRPayrollSQLService
    {
        PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList GetList(PJFRObservationListDTO dto);

        PJFRObservationPrefillListDTO<
            PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList>
            GetListPreFillPrevious(PJFRObservationListDTO dto);
    }
}
