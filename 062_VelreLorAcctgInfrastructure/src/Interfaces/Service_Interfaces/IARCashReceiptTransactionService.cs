/*
 * Declares one operation that writes a transaction record for a cash-receipt deposit item from its
 * status, activity, distribution and batch.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Services;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// IARCashReceiptTransactionService contains methods that create AR Transactions records from Cash Receipts
    /// </summary>
    public interface IARCashReceiptTransactionService
    {
        /// <summary>
        /// tranSeq is passed by ref, so an implementation can advance it and a caller looping over
        /// items keeps one running sequence within tranRun.
        /// </summary>
        void CreateTransactionForCashReceipt(ARDepositItem depositItem,
                                ARStatus invoiceOrCustCR,
                                ARActivity activity,
                                ARDistribution dist,
                                ARBatch batch,
                                uint tranRun,
                                ref uint tranSeq);
    }
}
