/*
 * Declares one operation that saves previous equipment prefill data for FRID.
 */
namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    public interface IPJFREquipmentPrefillService
    {
        void SavePrefillPrevious(int FRID);
    }
}
