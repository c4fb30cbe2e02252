/*
 * Declares a prefill returning a state string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRStatePrefillService
    {
        string PrefillState(PRTransaction transactionItem);
    }
}
