/*
 * Declares a prefill returning a union string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRUnionPrefillService
    {
        string PrefillUnion(PRTransaction transactionItem);
    }
}
