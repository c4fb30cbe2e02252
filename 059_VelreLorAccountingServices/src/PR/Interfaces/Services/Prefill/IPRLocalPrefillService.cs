/*
 * Declares a prefill returning a local string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRLocalPrefillService
    {
        string PrefillLocal(PRTransaction transactionItem);
    }
}
