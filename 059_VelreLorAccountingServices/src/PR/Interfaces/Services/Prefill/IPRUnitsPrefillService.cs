/*
 * Declares a prefill returning nullable double units for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRUnitsPrefillService
    {
        double? PrefillUnits(PRTransaction transactionItem);
    }
}
