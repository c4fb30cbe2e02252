/*
 * Declares a prefill returning a Misc2 string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRMisc2PrefillService
    {
        string PrefillMisc2(PRTransaction transactionItem);
    }
}
