/*
 * Declares one operation that saves previous payroll time prefill for FRID.
 */
namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    public interface IPJFRPayrollTimePrefillService
    {
        void SavePrefillPrevious(int FRID);
    }
}
