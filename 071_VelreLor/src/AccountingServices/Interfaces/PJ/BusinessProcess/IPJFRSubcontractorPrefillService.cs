/*
 * Declares one operation that saves previous subcontractor prefill for FRID.
 */
namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    public interface IPJFRSubcontractorPrefillService
    {
        void SavePrefillPrevious(int FRID);
    }
}
