/*
 * Declares a prefill returning a union local string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRUnionLocalPrefillService
    {
        string PrefillUnionLocal(PRTransaction transactionItem);
    }
}
