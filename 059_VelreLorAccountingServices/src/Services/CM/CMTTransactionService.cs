/*
 * Holds the transaction repository passed to its constructor in a read-only field; the class
 * defines no operations on it.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    public class CMTTransactionService : ICMTTransactionService
    {
        private readonly ICMTTransactionRepository _transactionRepository;

        public CMTTransactionService(ICMTTransactionRepository transactionRepository)
        {
            _transactionRepository = transactionRepository;
        }
    }
}
