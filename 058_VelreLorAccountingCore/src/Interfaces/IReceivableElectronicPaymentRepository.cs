/*
 * Read-only contract for receivable electronic payments. It offers one lookup by string key and
 * two listings, one for unlinked and one for linked payments, each given a key and a take count.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IReceivableElectronicPaymentRepository
    {
        ReceivableElectronicPayment Get(string key);

        IEnumerable<ReceivableElectronicPayment> GetAllUnlinkedGTKey(string key, int take);

        IEnumerable<ReceivableElectronicPayment> GetAllLinkedGTKey(string key, int take);
    }
}
