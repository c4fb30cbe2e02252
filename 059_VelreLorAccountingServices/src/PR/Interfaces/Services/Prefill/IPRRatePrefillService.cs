/*
 * Declares a prefill returning a nullable double rate for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRRatePrefillService
    {
        double? PrefillRate(PRTransaction transactionItem);
    }
}
