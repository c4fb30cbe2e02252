/*
 * Creates PervasiveTransaction objects, either for the current session's company data folder or
 * for a named folder; each call opens a new read-only transaction.
 */
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Transactions
{
    public class PervasiveTransactionFactory : IPervasiveTransactionFactory
    {
        public IPervasiveTransaction CreateTransaction()
        {
            return new PervasiveTransaction();
        }

        public IPervasiveTransaction CreateTransaction(string dataFolder)
        {
            return new PervasiveTransaction(dataFolder);
        }
    }
}
