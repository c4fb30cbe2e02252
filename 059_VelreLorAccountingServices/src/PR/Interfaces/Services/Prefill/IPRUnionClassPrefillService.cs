/*
 * Declares a prefill returning a union class string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRUnionClassPrefillService
    {
        string PrefillUnionClass(PRTransaction transactionItem);
    }
}
