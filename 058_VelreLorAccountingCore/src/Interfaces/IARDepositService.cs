using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Service counterpart of IARDepositRepository with the same signature; its contract also
    /// returns the ARDepositItem records that belong to each deposit.
    /// </summary>
    public interface IARDepositService
    {
        /// <summary>
        /// This function retrieves all of the associated ARDeposit for a bank account within the date range AND all of the associated ARDepositItem"s
        /// </summary>
        /// <param name="bankAccount"></param>
        /// <param name="depositFromDate"></param>
        /// <param name="depositToDate"></param>
        /// <returns></returns>
        IEnumerable<ARDeposit> GetDepositsForBankAccountAndDepositDateRange(string bankAccount, DateTime depositFromDate, DateTime depositToDate);
    }
}
