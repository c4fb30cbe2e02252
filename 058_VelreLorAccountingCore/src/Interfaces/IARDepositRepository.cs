using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AR deposit repository that only adds deposits and lists them by bank account and deposit
    /// date range. It does not load the deposit items; IARDepositService is the contract that also
    /// fills those in.
    /// </summary>
    public interface IARDepositRepository
    {
        /// <summary>
        /// This function will retrieve all of the associated ARDeposit for a bankAccount within the date range
        /// </summary>
        /// <param name="bankAccount"></param>
        /// <param name="depositFromDate"></param>
        /// <param name="depositToDate"></param>
        /// <returns></returns>
        IEnumerable<ARDeposit> GetDepositsForBankAccountAndDepositDateRange(string bankAccount, DateTime depositFromDate, DateTime depositToDate);

        /// <summary>
        /// This function adds an Entity to the data set
        /// </summary>
        /// <param name="entity"></param>
        void Add(ARDeposit entity);
    }
}
