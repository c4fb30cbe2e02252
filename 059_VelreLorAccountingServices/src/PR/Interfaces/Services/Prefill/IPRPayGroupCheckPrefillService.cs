/*
 * Declares a pay group check prefill that returns a whole transaction rather than one field.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRPayGroupCheckPrefillService
    {
        PRTransaction PrefillPayGroupCheck(PRTransaction transactionItem);
    }
}
