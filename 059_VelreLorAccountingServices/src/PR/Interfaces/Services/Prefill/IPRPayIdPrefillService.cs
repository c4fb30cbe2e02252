/*
 * Declares a prefill returning a pay ID string; unlike its siblings it is named GetPrefill.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRPayIdPrefillService
    {
        string GetPrefillPayId(PRTransaction transactionItem);
    }
}
