/*
 * Read-only service that answers deposit queries for a bank account and date range by passing them
 * straight to the deposit repository.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Utilities;

namespace VelreLor.AccountingCore.Services
{
    /// <summary>
    /// Service for AR Deposits
    /// </summary>
    public class ARDepositService : IARDepositService
    {
        /// <summary>
        /// Set by both constructors; it is the only repository the shown query uses.
        /// </summary>
        private readonly IARDepositRepository _arDepositRepository;
        /// <summary>
        /// This field and the next two are assigned only by the four-argument constructor and stay
        /// null when the minimal constructor is used.
        /// </summary>
        private readonly IARDepositItemRepository _arDepositItemRepository;
        private readonly IARBatchRepository _arBatchRepository;
        private readonly IARTransactionRepository _arTransactionRepository;

        /// <summary>
        /// Minimal constructor
        /// </summary>
        /// <param name="arDepositRepository"></param>
        public ARDepositService(
            IARDepositRepository arDepositRepository)
        {
            _arDepositRepository = arDepositRepository;
        }

        /// <summary>
        /// Constructor, setting up readonly variables
        /// </summary>
        /// <param name="arDepositRepository"></param>
        /// <param name="arDepositItemRepository"></param>
        /// <param name="arBatchRepository"></param>
        /// <param name="arTransactionRepository"></param>
        public ARDepositService(
            IARDepositRepository arDepositRepository,
            IARDepositItemRepository arDepositItemRepository,
            IARBatchRepository arBatchRepository,
            IARTransactionRepository arTransactionRepository)
        {
            // Arguments are stored as given, with no null checks.
            _arDepositRepository = arDepositRepository;
            _arDepositItemRepository = arDepositItemRepository;
            _arBatchRepository = arBatchRepository;
            _arTransactionRepository = arTransactionRepository;
        }

        /// <summary>
        /// Returns the repository's result unchanged. Neither the account nor the from/to order is
        /// validated here, so an inverted range is passed through as given.
        /// </summary>
        public IEnumerable<ARDeposit> GetDepositsForBankAccountAndDepositDateRange(string bankAccount, DateTime depositFromDate, DateTime depositToDate)
        {
            return _arDepositRepository.GetDepositsForBankAccountAndDepositDateRange(bankAccount, depositFromDate, depositToDate);
        }        
    }
}
