/*
 * Declares submitting a batch of transactions, which returns a transaction sequence, plus a
 * separate parameterless Presubmit step.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.PR.Interfaces.Services
{
    public interface IPRInterfaceTimeEntryService
    {
        IEnumerable<PRTransaction> SubmitTransactions(IEnumerable<PRTransaction> transactions);

        void Presubmit();
    }
}
