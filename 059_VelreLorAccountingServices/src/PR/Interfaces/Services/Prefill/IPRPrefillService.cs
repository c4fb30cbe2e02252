/*
 * Declares filling default values for an application; it returns void, so any defaults land on the
 * passed transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRPrefillService
    {
        void PrefillDefaultValues(string application, PRTransaction transactionItem);
    }
}
