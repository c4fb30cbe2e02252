/*
 * Declares one operation that saves previous labor prefill data for FRID.
 */
namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    public interface IPJFRLaborPrefillService
    {
        void SavePrefillPrevious(int FRID);
    }
}
