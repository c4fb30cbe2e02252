/*
 * Declares a prefill returning a Misc1 string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRMisc1PrefillService
    {
        string PrefillMisc1(PRTransaction transactionItem);
    }
}
