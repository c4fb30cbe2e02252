/*
 * Declares a prefill returning a certified class string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRCertifiedClassPrefillService
    {
        string PrefillCertifiedClass(PRTransaction transactionItem);
    }
}
