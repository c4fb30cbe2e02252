/*
 * Declares a prefill returning an int run for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRRunPrefillService
    {
        int PrefillRun(PRTransaction transactionItem);
    }
}
