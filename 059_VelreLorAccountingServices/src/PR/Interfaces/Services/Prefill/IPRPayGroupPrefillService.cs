/*
 * Declares a prefill returning a pay group string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRPayGroupPrefillService
    {
        string PrefillPayGroup(PRTransaction transactionItem);
    }
}
