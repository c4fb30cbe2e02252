using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Services;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// IARCashReceiptBatchService contains methods that create and update AR Batch records from Cash Receipts
    /// </summary>
    public interface IARCashReceiptBatchService
    {
        /// <summary>
        /// Task id used for the batch records this service writes.
        /// </summary>
        short TaskID { get; set; }
        /// <summary>
        /// Builds the AR batch that holds the cash receipts of one deposit.
        /// </summary>
        ARBatch CreateBatchForCashReceipt(ARDeposit deposit);
    }
}
