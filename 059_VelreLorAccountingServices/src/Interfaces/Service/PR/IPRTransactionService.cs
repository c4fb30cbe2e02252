/*
 * Declares processing a batch of transactions tagged with a batch application and task, returning
 * a transaction sequence.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    public interface IPRTransactionService
    {
        IEnumerable<PRTransaction> ProcessTransactions(IEnumerable<PRTransaction> prTransactions, string batchApplication, string task);
    }
}
