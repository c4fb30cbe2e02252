/*
 * Writes one AR transaction row for a cash-receipt distribution. The row combines the status row's
 * key and dates, the activity's adjustment and receipt fields, the distribution's accounts, tax
 * and amounts, the deposit item's deposit fields and the batch identifiers. The caller supplies a
 * run number and a sequence counter passed by reference. The counter is advanced only when a row
 * is actually written, so rows in one run are numbered without gaps. The GL journal is read from
 * the AR settings service on every call.
 */
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Accounting.DAL;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using System;

namespace VelreLor.AcctgInfrastructure.Services
{
    /// <summary>
    /// ARCashReceiptService calls this for each completed distribution and for the customer-level
    /// remainder.
    /// </summary>
    public class ARCashReceiptTransactionService : IARCashReceiptTransactionService
    {
        private readonly IARTransactionRepository _arTransactionRepository;
        private readonly IARMSettingsService _armSettingsService;

        /// <summary>
        /// Only the settings service is checked for null; the transaction repository is stored as
        /// given.
        /// </summary>
        public ARCashReceiptTransactionService(
            IARTransactionRepository arTransactionRepository,
            IARMSettingsService armSettingsService)
        {
            if (armSettingsService == null)
            {
                throw new ArgumentNullException("armSettingsService");
            }

            _arTransactionRepository = arTransactionRepository;
            _armSettingsService = armSettingsService;
        }

        /// <summary>
        /// create a transaction for the cash receipt that has been posted
        /// </summary>
        public void CreateTransactionForCashReceipt(
                                                    ARDepositItem depositItem,
                                                    ARStatus invoiceOrCustCR,
                                                    ARActivity activity,
                                                    ARDistribution dist,
                                                    ARBatch batch,
                                                    uint tranRun,
                                                    ref uint tranSeq)
        {
            //Don't create anything for a 0 amount.
            if (AcctgMath.IsZero(dist.Amount))
            {
                // A zero amount writes nothing and leaves tranSeq unchanged. For example, with
                // three distributions where the second is zero, the rows get sequences 1 and 2.
                return;
            }

            // Incremented before use and passed by ref, so the caller's counter keeps advancing
            // across invoices and the remainder row.
            ++tranSeq;

            var arTransaction = new ARTransaction();

            arTransaction.Customer = invoiceOrCustCR.Customer;

            // The status key comes from the invoice or customer-level status row passed in, not
            // from the activity.
            arTransaction.StatusType = invoiceOrCustCR.StatusType;
            arTransaction.StatusDate = invoiceOrCustCR.StatusDate;
            arTransaction.StatusSeq = invoiceOrCustCR.StatusSeq;


            // Activity and distribution sequences are both taken from the distribution, so it must
            // already carry them.
            arTransaction.ActvtySeq = dist.ActvtySeq;
            arTransaction.DistSeq = dist.DistSeq;

            // The transaction date is the current day, while ReferenceDate and DepositDate below
            // come from the deposit item.
            arTransaction.TransactionDate = DateTime.Today;
            arTransaction.Run = tranRun;
            arTransaction.Sequence = tranSeq;
            // TransactionType, EditType and EntryLine are fixed values for every row this method
            // writes.
            arTransaction.TransactionType = 3;
            arTransaction.AmountType = dist.AmountType;

            arTransaction.Invoice = invoiceOrCustCR.Invoice;//Should never return anything if processing CR or DCR (using ARRow.Invoice) 
            arTransaction.Draw = invoiceOrCustCR.Draw;

            arTransaction.ReferenceDate = depositItem.DepositDate;
            arTransaction.DueDate = invoiceOrCustCR.DueDate;
            // The due date comes from the status row, but the discount date comes from the
            // activity.
            arTransaction.DiscountDate = activity.DiscountDate;

            arTransaction.DepItemType_Number = depositItem.DepItemTypeNumber;
            arTransaction.DepItemType = depositItem.DepItemType;
            arTransaction.CashReceiptType = activity.CashReceiptType;
            arTransaction.CashReceipt = depositItem.CashReceiptId;
            arTransaction.BankAccount = depositItem.BankAccount;
            arTransaction.DepositDate = depositItem.DepositDate;
            arTransaction.DepositId = depositItem.DepositId;
            arTransaction.DepositItem = depositItem.DepositItem;

            arTransaction.TypeAdjusted = activity.TypeAdjusted;
            arTransaction.AdjustmentType_Number = activity.AdjustmentTypeNumber;
            arTransaction.AdjustmentType = activity.AdjustmentType;
            arTransaction.Adjustment = activity.Adjustment;
            arTransaction.EditType = 1;

            arTransaction.Contract = dist.Contract;
            arTransaction.ContractItem = dist.ContractItem;
            arTransaction.Job = dist.Job;
            arTransaction.Extra = dist.Extra;
            arTransaction.CostCode = dist.CostCode;
            // Category and the DP location, run and sequence fields are always written blank or
            // zero.
            arTransaction.Category = "";

            arTransaction.TaxGroup = dist.TaxGroup;
            arTransaction.TaxID = dist.TaxID;
            arTransaction.State = dist.State;
            arTransaction.ExemptStatus = dist.ExemptStatus;
            arTransaction.TaxRate = dist.TaxRate;
            arTransaction.Taxable = dist.Taxable;

            arTransaction.APInvoice = dist.APInvoice;
            arTransaction.APDistSeq = dist.APInvoiceDistSeq;


            arTransaction.Reference = depositItem.Reference;
            arTransaction.Description = depositItem.Description;

            arTransaction.DebitAccount_Accrual = dist.DebitAccountAccrual;
            arTransaction.CreditAccount_Accrual = dist.CreditAccountAccrual;
            arTransaction.RetainageAccount = dist.RetainageAccount;
            arTransaction.TaxRetainageAccount = dist.TaxRetainageAccount;

            arTransaction.DebitAccount_Cash = dist.DebitAccountCash;
            arTransaction.CreditAccount_Cash = dist.CreditAccountCash;
            arTransaction.IntercompanyPayable = dist.IntercompanyPayable;
            arTransaction.IntercompanyReceivable = dist.IntercompanyReceivable;
            arTransaction.AccountingDate = dist.AccountingDate;

            // This is looked up on every call, so each row gets whatever journal the settings hold
            // at that moment.
            arTransaction.GLJournal = _armSettingsService.GetJournal(ARMasterDefs.ARMSettingsJournalType.ARTGeneral);

            arTransaction.Units = dist.Units;

            // The amount keeps the distribution's sign unchanged.
            arTransaction.Amount = dist.Amount;
            arTransaction.Retainage = dist.Retainage;
            arTransaction.EntryLine = 1;

            arTransaction.RelatedStatusType = dist.RelatedDistStatusType;
            arTransaction.RelatedStatusDate = dist.RelatedDistStatusDate;
            arTransaction.RelatedStatusSeq = dist.RelatedDistStatusSeq;
            arTransaction.RelatedActvtySeq = dist.RelatedDistActvtySeq;
            arTransaction.RelatedDistSeq = dist.RelatedDistDistSeq;

            // Generation date and sequence come from the status row.
            arTransaction.GenerationDate = invoiceOrCustCR.GenerationDate;
            arTransaction.GenerationSeq = invoiceOrCustCR.GenerationSeq;

            // These batch fields tie the row to the batch that ARCashReceiptService posts
            // afterwards.
            arTransaction.ApplicationofOrigin = batch.ApplicationofOrigin;
            arTransaction.Batch = batch.Batch;
            arTransaction.BatchSource = batch.BatchSource;

            arTransaction.DPOriginalLocation = "";
            arTransaction.DPRunNumber = 0;
            arTransaction.DPSequence = 0;

            arTransaction.SMWorkOrder = dist.SMWorkOrder;
            arTransaction.SMWorkOrderItem = dist.SMWorkOrderItem;
            arTransaction.LocationName = dist.LocationName;

            arTransaction.ChangeCustomer = false; //never true from here

            // Repository exceptions propagate to the caller, and tranSeq has already been advanced
            // by then.
            _arTransactionRepository.Add(arTransaction);
        }
    }
}
