/*
 * Declares a prefill returning a shift string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRShiftPrefillService
    {
        string PrefillShift(PRTransaction transactionItem);
    }
}
