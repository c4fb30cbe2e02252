/*
 * Declares a short check sequence prefill, though the check sequence validator takes an int.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRCheckSequencePrefillService
    {
        short PrefillCheckSequence(PRTransaction transactionItem);
    }
}
