/*
 * Declares a prefill returning a WC code string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRWCCodePrefillService
    {
        string PrefillWCCode(PRTransaction transactionItem);
    }
}
