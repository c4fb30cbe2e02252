/*
 * Declares a prefill returning a WC state string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRWCStatePrefillService
    {
        string PrefillWCState(PRTransaction transactionItem);
    }
}
