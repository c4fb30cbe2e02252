/*
 * Declares a prefill returning a nullable double amount for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRAmountPrefillService
    {
        double? PrefillAmount(PRTransaction transactionItem);
    }
}
