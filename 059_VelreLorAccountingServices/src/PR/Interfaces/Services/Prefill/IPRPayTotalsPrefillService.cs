/*
 * Declares a pay totals prefill that returns a whole transaction rather than one field.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRPayTotalsPrefillService
    {
        PRTransaction PrefillPayTotals(PRTransaction transactionItem);
    }
}
