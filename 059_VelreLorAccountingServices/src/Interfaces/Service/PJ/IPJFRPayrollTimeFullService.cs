/*
 * Observation service for payroll time, with one type for save and result. It adds lookup by
 * payroll time index and SavePrefillPrevious, which takes and returns that type.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRPayrollTimeFullService : IPJFRObservationService<PJFRPayrollTimeFull, PJFRPayrollTimeFull>
    {
        PJFRPayrollTimeFull GetByPayrollTimeIndex(double pid);
        PJFRPayrollTimeFull SavePrefillPrevious(PJFRPayrollTimeFull entity);
    }
}
