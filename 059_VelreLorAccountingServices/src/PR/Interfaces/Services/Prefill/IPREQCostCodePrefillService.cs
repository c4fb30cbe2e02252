/*
 * Declares a prefill returning an EQ cost code string for one transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPREQCostCodePrefillService
    {
        string PrefillEQCostCode(PRTransaction transactionItem);
    }
}
