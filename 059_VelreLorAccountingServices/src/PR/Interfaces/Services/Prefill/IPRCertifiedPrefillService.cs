/*
 * Declares a prefill returning a bool certified flag for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRCertifiedPrefillService
    {
        bool PrefillCertified(PRTransaction transactionItem);
    }
}
