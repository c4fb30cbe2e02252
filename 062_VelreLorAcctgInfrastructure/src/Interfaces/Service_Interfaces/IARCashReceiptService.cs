using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Services;
using VelreLor.AccountingCore.Models;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Writes cash receipts for a deposit item, either from a card payment or entered by hand.
    /// </summary>
    public interface IARCashReceiptService
    {
        /// <summary>
        /// Write-only, so callers set the task id but cannot read it back.
        /// </summary>
        short TaskID { set; }

        /// <summary>
        /// Looks up the existing cash receipt of the given customer.
        /// </summary>
        ARCashReceipt GetCashReceiptForCustomer(string customer);

        /// <summary>
        /// Records a cash receipt whose payment came through the card payment gateway.
        /// </summary>
        void CreateSPSCashReceipt(ARDeposit deposit, ARDepositItem depositItem, ARCashReceipt cashReceipt, string customerGLPrefix);

        void CreateManualCashReceipt(ARDeposit deposit, ARDepositItem depositItem, ARCashReceipt cashReceipt, string customerGLPrefix);

        /// <summary>
        /// Writes the cash receipt and its electronic payment record in one call, so the two stay
        /// linked.
        /// </summary>
        void CreateCashReceiptAndElectronicPaymentRecord(ARDeposit deposit, ARDepositItem depositItem, ARCashReceipt cashReceipt, string customerGLPrefix, ReceivableElectronicPayment receivableElectronicPayment);

        /// <summary>
        /// Increments and returns last run value.  This value is needed when writing to the transaction file
        /// </summary>
        /// <returns>Last run of the Tran master record</returns>
        uint IncrementAndReturnLastRun();

        /// <summary>
        /// Validate Deposit Date against CM and GL (GL done within method) Period.  Message is returned in the out string.
        /// </summary>
        bool ValidateDepositDateAndGLPeriod(string bankAcct, DateTime depositDate, string customerGLPrefix, out string errorOrWarnMsg);

        /// <summary>
        /// Maps amount type numbers to their display text.
        /// </summary>
        IDictionary<int, string> AmountTypeLookups();
    }
}
