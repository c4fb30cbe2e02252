/*
 * Loads a customer's open invoices with their distributions for payment entry, checks a deposit
 * date against year end and GL periods, and posts cash receipts. Posting runs inside one database
 * transaction from the factory. It creates the deposit and its single item, a batch, and then, for
 * each invoice with a nonzero applied amount, an activity, a status update, distributions and
 * transactions. Any unapplied difference from the deposit amount becomes a customer-level cash
 * receipt. An electronic payment record is optionally created and linked. The batch is then
 * posted, and the transaction is committed only if posting returns 0. All transaction rows from
 * one receipt share a run number and one running sequence counter passed by reference.
 */
using System;
using System.Collections.Generic;
using Sage.Business.CRE;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AcctgInfrastructure.Resources;

namespace VelreLor.AcctgInfrastructure.Services
{
    public class ARCashReceiptService : IARCashReceiptService
    {
        #region Properties

        /// <summary>
        /// These three services are required and are checked for null in the constructor.
        /// </summary>
        private readonly IARCashReceiptBatchService _arCashReceiptBatchService;
        private readonly IARCashReceiptDistributionService _arCashReceiptDistributionService;
        private readonly IARCashReceiptTransactionService _arCashReceiptTransactionService;

        private readonly IARDepositRepository _arDepositRepository;
        private readonly IARDepositItemRepository _arDepositItemRepository;
        private readonly IARActivityRepository _arActivityRepository;
        private readonly IARStatusRepository _arStatusRepository;
        private readonly IARDistributionRepository _arDistributionRepository;
        private readonly IARTGeneralSettingsRepository _artGeneralSettingsRepository;
        private readonly ICompanyInfo _companyInfo;
        private readonly ICMBankAccountService _cmBankAccountService;
        private readonly IARMSettingsService _armSettingsService;
        private readonly IARGLAccountService _arGLAccountService;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        private readonly IARPostingService _arPostingService;

        /// <summary>
        /// Optional; null when the shorter constructor is used, in which case the electronic
        /// payment step of posting is skipped.
        /// </summary>
        private readonly IREPService _repService;

        private short _taskID;

        /// <summary>
        /// Write-only; the value is kept and also pushed to the batch service so batches are
        /// created under the same task.
        /// </summary>
        public short TaskID
        {
            set
            {
                _taskID = value;
                if (_arCashReceiptBatchService != null)
                {
                    _arCashReceiptBatchService.TaskID = value;
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Delegates to the full constructor with no REP service.
        /// </summary>
        public ARCashReceiptService(
            IARCashReceiptBatchService arCashReceiptBatchService,
            IARCashReceiptDistributionService arCashReceiptDistributionService,
            IARCashReceiptTransactionService arCashReceiptTransactionService,
            IARDepositRepository arDepositRepository,
            IARDepositItemRepository arDepositItemRepository,
            IARStatusRepository arStatusRepository,
            IARDistributionRepository arDistributionsRepository,
            IARActivityRepository arActivityRepository,
            IARTGeneralSettingsRepository artGeneralSettingsRepository,
            ICompanyInfo companyInfo,
            ICMBankAccountService cmBankAccountService,
            IARMSettingsService armSettingsService,
            IARGLAccountService arGLAccountService,
            IPervasiveTransactionFactory pervasiveTransactionFactory,
            IARPostingService arPostingService)
            : this(
                arCashReceiptBatchService,
                arCashReceiptDistributionService,
                arCashReceiptTransactionService,
                arDepositRepository,
                arDepositItemRepository,
                arStatusRepository,
                arDistributionsRepository,
                arActivityRepository,
                artGeneralSettingsRepository,
                companyInfo,
                cmBankAccountService,
                armSettingsService,
                arGLAccountService,
                pervasiveTransactionFactory,
                arPostingService,
                null)
        {
        }

        public ARCashReceiptService(
            IARCashReceiptBatchService arCashReceiptBatchService,
            IARCashReceiptDistributionService arCashReceiptDistributionService,
            IARCashReceiptTransactionService arCashReceiptTransactionService,
            IARDepositRepository arDepositRepository,
            IARDepositItemRepository arDepositItemRepository,
            IARStatusRepository arStatusRepository,
            IARDistributionRepository arDistributionsRepository,
            IARActivityRepository arActivityRepository,
            IARTGeneralSettingsRepository artGeneralSettingsRepository,
            ICompanyInfo companyInfo,
            ICMBankAccountService cmBankAccountService,
            IARMSettingsService armSettingsService,
            IARGLAccountService arGLAccountService,
            IPervasiveTransactionFactory pervasiveTransactionFactory,
            IARPostingService arPostingService,
            REPService repService)
        {
            // Services are checked for null and throw ArgumentNullException; the repositories,
            // company info and REP service are stored as given.
            _arCashReceiptBatchService = arCashReceiptBatchService ?? throw new ArgumentNullException(nameof(arCashReceiptBatchService));
            _arCashReceiptDistributionService = arCashReceiptDistributionService ?? throw new ArgumentNullException(nameof(arCashReceiptDistributionService));
            _arCashReceiptTransactionService = arCashReceiptTransactionService ?? throw new ArgumentNullException(nameof(arCashReceiptTransactionService));

            _arDepositRepository = arDepositRepository;
            _arDepositItemRepository = arDepositItemRepository;
            _arStatusRepository = arStatusRepository;
            _arDistributionRepository = arDistributionsRepository;
            _arActivityRepository = arActivityRepository;
            _artGeneralSettingsRepository = artGeneralSettingsRepository;
            _companyInfo = companyInfo;
            _cmBankAccountService = cmBankAccountService ?? throw new ArgumentNullException(nameof(cmBankAccountService));
            _armSettingsService = armSettingsService ?? throw new ArgumentNullException(nameof(armSettingsService));
            _arGLAccountService = arGLAccountService ?? throw new ArgumentNullException(nameof(arGLAccountService));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException("databaseTransactionService");
            _arPostingService = arPostingService ?? throw new ArgumentNullException(nameof(arPostingService));

            _repService = repService;

            // This must run after _arCashReceiptBatchService is assigned so that the setter can
            // forward the task number to it.
            TaskID = 3206;
        }

        #endregion

        #region Get Invoices To Pay

        /// <summary>
        /// Returns a receipt whose Invoices list is always created; it is empty when the customer
        /// has no open invoices. Each invoice carries its own distributions, looked up by the
        /// status row's four key fields.
        /// </summary>
        public ARCashReceipt GetCashReceiptForCustomer(string customer)
        {
            // (4) Get all open invoices
            var openInvoices = _arStatusRepository.GetAllOpenInvoicesForCustomer(customer);

            // Create an ARCashReceipt from the customer info
            var cashReceipt = new ARCashReceipt();

            cashReceipt.Invoices = new List<ARInvoice>();

            foreach (var statusEntity in openInvoices)
            {
                var invoiceModel = new ARInvoice(statusEntity, new List<ARInvoiceDistribution>());

                // The distribution lookup is keyed by customer, status type, status date and
                // status sequence of this invoice.
                var statusKey = new ARStatusKey();
                statusKey.Customer = statusEntity.Customer;
                statusKey.StatusType = statusEntity.StatusType;
                statusKey.StatusDate = statusEntity.StatusDate;
                statusKey.StatusSeq = statusEntity.StatusSeq;

                // (6) Get all the distributions for this invoice
                var distributionsStatus = _arDistributionRepository.GetAllDistributionsForInvoice(statusKey);

                foreach (var distributionEntity in distributionsStatus)
                {
                    var invoiceDistributionModel = new ARInvoiceDistribution(distributionEntity);
                    invoiceModel.Distributions.Add(invoiceDistributionModel);
                }

                // Add the created object to the list of available Cash Receipt Invoices
                cashReceipt.Invoices.Add(invoiceModel);
            }

            return cashReceipt;
        }

        #endregion

        #region Create Cash Receipt

        /// <summary>
        /// Same path as CreateManualCashReceipt; no electronic payment record is passed, so that
        /// step is skipped.
        /// </summary>
        public void CreateSPSCashReceipt(
            ARDeposit deposit,
            ARDepositItem depositItem,
            ARCashReceipt cashReceipt,
            string customerGLPrefix)
        {
            CreateCashReceipt(
                deposit,
                depositItem,
                cashReceipt,
                customerGLPrefix,
                null);
        }

        /// <summary>
        /// Forwards with a null electronic payment, so posting skips the payment record and link.
        /// </summary>
        public void CreateManualCashReceipt(
            ARDeposit deposit,
            ARDepositItem depositItem,
            ARCashReceipt cashReceipt,
            string customerGLPrefix)
        {
            CreateCashReceipt(
                deposit,
                depositItem,
                cashReceipt,
                customerGLPrefix,
                null);
        }

        /// <summary>
        /// The payment record is created and linked only if this service was also constructed with
        /// a REP service.
        /// </summary>
        public void CreateCashReceiptAndElectronicPaymentRecord(
            ARDeposit deposit,
            ARDepositItem depositItem,
            ARCashReceipt cashReceipt,
            string customerGLPrefix,
            ReceivableElectronicPayment receivableElectronicPayment)
        {
            CreateCashReceipt(
                deposit,
                depositItem,
                cashReceipt,
                customerGLPrefix,
                receivableElectronicPayment);
        }

        /// <summary>
        /// Advances the stored run counter and returns the new value; CreateCashReceipt calls it
        /// once per receipt, so all of that receipt's transactions share one run.
        /// </summary>
        public uint IncrementAndReturnLastRun()
        {
            return _artGeneralSettingsRepository.IncrementAndReturnLastRun();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// The numeric values must match the integers returned by FutureOrClosedGLPerWarn, because
        /// that result is cast straight to this enum.
        /// </summary>
        public enum GLPeriodStatusEnum : int
        {
            Valid = 0,
            ARID_ENTER_PAYMENTS_DEPOSIT_DATE_IS_FOR_FUTURE_YEAR = 1,
            ARID_GLWARN_FUTURE_WARN_SPS = 2,
            GL_PERIOD_CLS_ALLOW = 3,
            GL_PERIOD_CLS_DONT_ALLOW = 4
        }

        /// <summary>
        /// Returns false when the date must be refused. A true result can still carry a warning
        /// message in errorOrWarnMsg, for closed-but-allowed or future GL periods.
        /// </summary>
        public bool ValidateDepositDateAndGLPeriod(string bankAcct, DateTime depositDate, string customerGLPrefix, out string errorOrWarnMsg)
        {
            var enumReturnStatus = GLPeriodStatusEnum.Valid;
            var returnValue = true;

            // Check Year End
            var yearEnd = _armSettingsService.GetYearEnd();
            // With no year end configured, the one-year limit is not checked. Otherwise any
            // deposit date later than year end plus one year fails, even by one day.
            if (yearEnd.HasValue)
            {
                var armSettings_YearEnd = yearEnd.Value;
                var plus_one_year = armSettings_YearEnd.AddYears(1);
                if (depositDate.CompareTo(plus_one_year) > 0)
                {
                    returnValue = false;
                    enumReturnStatus = GLPeriodStatusEnum.ARID_ENTER_PAYMENTS_DEPOSIT_DATE_IS_FOR_FUTURE_YEAR;
                }
            }

            // Check Agreement between Deposit Date and AR to GL Interface related GL Period
            if (returnValue && _arGLAccountService.ARToGLInterfaceActive())
            {
                // The GL period check runs only if the year-end check passed and the AR to GL
                // interface is active; its result replaces the status from the year-end check.
                var GLAccount = _cmBankAccountService.GetARGLAccountByARBank(bankAcct);
                enumReturnStatus = (GLPeriodStatusEnum)_arGLAccountService.FutureOrClosedGLPerWarn(depositDate, GLAccount);
            }

            // An out parameter must be assigned on every path, so it is cleared before the switch.
            errorOrWarnMsg = "";

            // Valid and the two warning statuses return true, and the future-year and
            // closed-not-allowed statuses return false. Any other value leaves returnValue as it
            // was.
            switch (enumReturnStatus)
            {
                case GLPeriodStatusEnum.Valid:
                    errorOrWarnMsg = "";
                    returnValue = true;
                    break;
                case GLPeriodStatusEnum.ARID_ENTER_PAYMENTS_DEPOSIT_DATE_IS_FOR_FUTURE_YEAR:    //also SPS
                    errorOrWarnMsg = Resource.IDS_SPS_DEPOSIT_DATE_MORE_THAN_YEAR_BEYOND;
                    returnValue = false;
                    break;
                case GLPeriodStatusEnum.GL_PERIOD_CLS_ALLOW:                                    //also SPS
                    errorOrWarnMsg = Resource.IDS_SPS_ENTRY_TO_CLOSED_GL_PERIOD;
                    returnValue = true;
                    break;
                case GLPeriodStatusEnum.GL_PERIOD_CLS_DONT_ALLOW:                               //also SPS
                    errorOrWarnMsg = Resource.IDS_SPS_CLOSED_PERIOD_NOT_ALLOWED;
                    returnValue = false;
                    break;
                case GLPeriodStatusEnum.ARID_GLWARN_FUTURE_WARN_SPS:                            //also SPS
                    errorOrWarnMsg = Resource.IDS_SPS_ENTRY_TO_FUTURE_GL_PERIOD;
                    returnValue = true;
                    break;
                // An unrecognised status gives no message and keeps the earlier result, which is
                // true whenever the GL check ran.
                default:
                    errorOrWarnMsg = "";
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Every write below happens inside one database transaction, and Commit is reached only if
        /// all steps, including the final batch post, finish without throwing.
        /// </summary>
        private void CreateCashReceipt(
            ARDeposit deposit,
            ARDepositItem depositItem,
            ARCashReceipt cashReceipt,
            string customerGLPrefix,
            ReceivableElectronicPayment receivableElectronicPayment)
        {
            // The run number is fetched before the transaction opens. tranSeq starts at 0 because
            // the transaction service increments it before each row, so the first row gets
            // sequence 1.
            var tranRun = IncrementAndReturnLastRun();
            var tranSeq = (uint)0;

            using (var pervasiveTransaction = _pervasiveTransactionFactory.CreateTransaction())
            {
                var arDepositForCashReceiptService = new ARDepositForCashReceiptService(_arDepositRepository);
                // The generated deposit ID is used for the deposit item and later for the
                // electronic payment link key.
                var depositID = arDepositForCashReceiptService.CreateDepositForCashReceipt(deposit);

                var arDepositItemForCashReceiptService = new ARDepositItemForCashReceiptService(_arDepositItemRepository);
                arDepositItemForCashReceiptService.CreateDepositItemForCashReceipt(depositItem, depositID);

                // One batch per receipt; every transaction row below is stamped with it, and it is
                // the batch posted at the end.
                var batchEntity = _arCashReceiptBatchService.CreateBatchForCashReceipt(deposit);

                // Running total of amounts applied to invoices; it is compared with the deposit
                // amount to decide whether a customer-level receipt is needed.
                var totalAppliedAtInvoiceLevel = 0.0;

                // Create Activity and Distributions
                foreach (var arInvoice in cashReceipt.Invoices)
                {
                    // Only deal with invoices with Applied Amount different than 0
                    if (!AcctgMath.IsNotZero(arInvoice.AppliedAmount))
                    {
                        // Invoices left unpaid in this receipt produce no activity, status change
                        // or transaction.
                        continue;
                    }

                    totalAppliedAtInvoiceLevel += arInvoice.AppliedAmount;

                    // (9) Create Activity for Cash Receipt
                    var arActivityForCashReceiptService = new ARActivityForCashReceiptService(_arActivityRepository);
                    // depositItem already has its DepositId set by the previous step, so the
                    // activity records the correct deposit.
                    var arActivityEntity = arActivityForCashReceiptService.CreateActivityForCashReceipt(arInvoice.Invoice, depositItem, arInvoice.AppliedAmount);

                    // (11)Update Status for Invoice
                    var ARStatusForCashReceiptService = new ARStatusForCashReceiptService(_arStatusRepository);
                    // Passes the sequence the activity was actually inserted with, which may be
                    // higher than first tried.
                    ARStatusForCashReceiptService.UpdateStatusForInvoiceCashReceipt(arInvoice.Invoice, arActivityEntity.ActvtySeq, arInvoice.AppliedAmount, false);

                    // Create distribution
                    foreach (var arInvoiceDist in arInvoice.Distributions)
                    {
                        // (12)Create Distributions
                        if (AcctgMath.IsNotZero(arInvoiceDist.AppliedAmount))
                        {
                            // The entity is passed by ref, so the distribution service may fill or
                            // replace it. A null result means no transaction is written for that
                            // distribution.
                            var arDistributionEntity = arInvoiceDist.ARDistribution;
                            _arCashReceiptDistributionService.CreateDistributionForCashReceipt(depositItem, arActivityEntity, ref arDistributionEntity, arInvoiceDist.AppliedAmount, customerGLPrefix);

                            if (arDistributionEntity != null)
                            {
                                // When the stored amount type is 22, the distribution's amount is
                                // added to the invoice's outstanding finance charge. The following
                                // transaction call advances the shared tranSeq.
                                if (arDistributionEntity.AmountType == 22)
                                {
                                    arInvoice.Invoice.OutstandngFincChrgAmnt += arDistributionEntity.Amount;
                                }

                                // (13)Create Transaction
                                _arCashReceiptTransactionService.CreateTransactionForCashReceipt(depositItem, arInvoice.Invoice, arActivityEntity, arDistributionEntity, batchEntity, tranRun, ref tranSeq);
                            }
                        }
                    }

                    // The status row is saved after all its distributions, so finance charge
                    // changes made in the loop are included.
                    _arStatusRepository.Update(arInvoice.Invoice);
                }

                //if there are funds left, post the rest to a customer level CR
                if (AcctgMath.IsNotEqual(totalAppliedAtInvoiceLevel, deposit.Amount))
                {
                    // The remainder is deposit amount minus total applied. For example, a 1,000
                    // deposit with 600 and 250 applied posts 150 to a new customer-level status
                    // row. If more was applied than deposited, the remainder is negative.
                    var ARStatusForCashReceiptService = new ARStatusForCashReceiptService(_arStatusRepository);
                    var statusEntity = ARStatusForCashReceiptService.CreateStatusForCustomerCashReceipt(depositItem, deposit.Amount - totalAppliedAtInvoiceLevel);

                    var arActivityForCashReceiptService = new ARActivityForCashReceiptService(_arActivityRepository);
                    var arActivityEntity = arActivityForCashReceiptService.CreateActivityForCashReceipt(statusEntity, depositItem, deposit.Amount - totalAppliedAtInvoiceLevel);
                    // A blank distribution with amount type 16 is handed to the distribution
                    // service to complete for the remainder.
                    var arDistributionEntity = new ARDistribution();
                    arDistributionEntity.AmountType = 16;

                    _arCashReceiptDistributionService.CreateDistributionForCashReceipt(depositItem, arActivityEntity, ref arDistributionEntity, deposit.Amount - totalAppliedAtInvoiceLevel, customerGLPrefix);
                    if (arDistributionEntity != null)
                    {
                        // The transaction is keyed to the new customer-level status row rather
                        // than an invoice.
                        _arCashReceiptTransactionService.CreateTransactionForCashReceipt(depositItem, statusEntity, arActivityEntity, arDistributionEntity, batchEntity, tranRun, ref tranSeq);
                    }
                }

                // Runs only when both the REP service and a payment are present. A failed create
                // throws, so the transaction is never committed.
                if (_repService != null && receivableElectronicPayment != null)
                {
                    if (!_repService.CreatePayment(receivableElectronicPayment))
                    {
                        throw new Exception("The ARA Electronic Payment record could not be created.");
                    }

                    // The key uses the generated depositID, because depositItem's own fields
                    // identify the bank account, date and item number.
                    var depositItemKey = new ARDepositItemKey
                                         {
                                             BankAccount = depositItem.BankAccount,
                                             DepositDate = depositItem.DepositDate,
                                             DepositId = depositID,
                                             DepositItem = depositItem.DepositItem
                                         };
                    _repService.LinkDepositItemAndPayment(receivableElectronicPayment.ElectronicPaymentID, depositItemKey);
                }

                var postErrorMessage = string.Empty;
                // A nonzero result from ARPost aborts the receipt by throwing. An empty error
                // message is replaced with a generic one.
                if (_arPostingService.ARPost(batchEntity.Batch, batchEntity.BatchSource, true, out postErrorMessage) != 0)
                {
                    if(postErrorMessage == string.Empty)
                    {
                        postErrorMessage = "There was an error posting the AR cash receipt.";
                    }
                  
                    throw new Exception(postErrorMessage);
                }

                // Commit is the last step, so every row written above is committed together only
                // after a successful post.
                pervasiveTransaction.Commit();
            }
        }
        #endregion

        /// <summary>
        /// Numbers the "RTYPE" list from 1 in the order returned: the first item gets key 1, the
        /// second key 2, and so on.
        /// </summary>
        public IDictionary<int, string> AmountTypeLookups()
        {
            Dictionary<int, string> amountTypeLookups = new Dictionary<int, string>();
            var list = _arDistributionRepository.GetItemAlphaList("RTYPE");

            foreach (string item in list)
            {
                amountTypeLookups.Add(amountTypeLookups.Count + 1, item);
            }

            return amountTypeLookups;
        }
    }
}
