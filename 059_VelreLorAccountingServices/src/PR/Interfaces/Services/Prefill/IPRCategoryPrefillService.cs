/*
 * Declares a prefill returning a category string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRCategoryPrefillService
    {
        string PrefillCategory(PRTransaction transactionItem);
    }
}
