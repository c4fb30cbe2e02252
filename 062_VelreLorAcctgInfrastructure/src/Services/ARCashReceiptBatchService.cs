/*
 * Builds and stores a single-entry accounts-receivable batch that is marked as already posted for
 * one deposit. TaskID must be set before CreateBatchForCashReceipt is called, because it picks the
 * batch source and descriptions. The batch number comes from incrementing the stored last-batch
 * value, so each call uses up one number.
 */
using System;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Accounting.DAL;

namespace VelreLor.AcctgInfrastructure.Services
{
    public class ARCashReceiptBatchService : IARCashReceiptBatchService
    {
        private readonly IARBatchRepository _arBatchRepository;
        private readonly IARMProcessingSettingsRepository _armProcessingSettingsRepository;

        public ARCashReceiptBatchService(IARBatchRepository arBatchRepository, IARMProcessingSettingsRepository armProcessingSettingsRepository)
        {
            _arBatchRepository = arBatchRepository;
            _armProcessingSettingsRepository = armProcessingSettingsRepository;
        }

        /// <summary>
        /// It defaults to 0, and any value other than the manage-electronic-payments task ID takes
        /// the electronic-payment-interface branch.
        /// </summary>
        public short TaskID { get; set; }

        public ARBatch CreateBatchForCashReceipt(ARDeposit deposit)
        {
            var batch = new ARBatch();

            batch.ApplicationofOrigin = "AR";
            batch.Batch = _armProcessingSettingsRepository.IncrementAndReturnLastBatch();
            batch.BatchType = (short)GeneralDefs.BatchTypeValues.Automatic;

            if (TaskID == ARTransactionDefs.ManageElectronicPaymentsTaskID) //AR0057
            {
                batch.BatchSource = (short)ARTransactionDefs.ARBatchOrTransactionSourceValues.ManageElectronicPayments;
                batch.SourceDescription = "Manage Electronic Payments";
                batch.BatchDescription = "Manage Electronic Payments";
            }
            else //AR0055
            {
                batch.BatchSource = (short)ARTransactionDefs.ARBatchOrTransactionSourceValues.ElectronicPaymentInterface;
                batch.SourceDescription = "Electronic Payment Interface";
                batch.BatchDescription = "Electronic Payment Interface";
            }            

            // The batch date is the current day; the deposit's own date is kept separately in
            // DepositDate.
            batch.BatchDate = DateTime.Today;
            // Entry count and amount match their posted counterparts: for example, a deposit of
            // 250.00 gives Entries 1, EntriesPosted 1, Amount 250.00 and AmountPosted 250.00.
            batch.Entries = 1;
            batch.Amount = deposit.Amount;
            batch.EntriesPosted = 1;
            batch.AmountPosted = deposit.Amount;
            batch.BankAccount = deposit.BankAccount;
            batch.DepositDate = deposit.DepositDate;
            batch.DepositId = deposit.DepositId;
            
            _arBatchRepository.Add(batch);

            return batch;
        }

    }
}
