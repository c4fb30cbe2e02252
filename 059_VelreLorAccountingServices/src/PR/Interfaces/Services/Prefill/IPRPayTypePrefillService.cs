/*
 * Declares a prefill returning a short pay type for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRPayTypePrefillService
    {
        short PrefillPayType(PRTransaction transactionItem);
    }
}
