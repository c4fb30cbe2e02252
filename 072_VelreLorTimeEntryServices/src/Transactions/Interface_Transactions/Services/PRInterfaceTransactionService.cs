/*
 * Writes payroll interface transactions to the new-time store under a single batch.
 * ProcessTransactions creates a batch record and gets a run number. Then, for each valid
 * transaction, it stamps sequence, batch and run, maps the transaction to a time record, and adds
 * the record and processes its check inside a database transaction. Failures are recorded on each
 * transaction's Validation instead of being thrown, and the batch record is removed if nothing was
 * processed. Dependencies are held as Lazy, so each one is created on its first use.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PR;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces;
using VelreLor.TimeEntryServices.Interfaces.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.TimeEntryServices.Properties;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Services
{
    /// <summary>
    /// Service class for pr related transactions
    /// </summary>
    public class PRInterfaceTransactionService : IPRTransactionService
    {
        private readonly Lazy<IPRTimeEntryCheckHelper> _prCheckHelper;
        private readonly Lazy<IPRTTimeRepository> _prtNewTimeRepository;
        private readonly Lazy<IPRTNewBatchRepository> _prtNewBatchRepository;
        private readonly Lazy<IPRBatchHelper> _prBatchHelper;
        private readonly IPRTransactionTimeDataMapper _prTransactionTimeDataMapper;
        private readonly Lazy<IPRRunNumberHelper> _prRunNumberHelper;
        private readonly Lazy<IPervasiveTransactionFactory> _pervasiveTransactionFactory;

        public PRInterfaceTransactionService(
            Lazy<IPRTimeEntryCheckHelper> prTimeEntryCheckHelper,
            Lazy<IPRTTimeRepository> prtNewTimeRepository,
            Lazy<IPRTNewBatchRepository> prtNewBatchRepository,
            Lazy<IPRBatchHelper> prBatchHelper,
            Lazy<IPRRunNumberHelper> prRunNumberHelper,
            Lazy<IPervasiveTransactionFactory> pervasiveTransactionFactory,
            IPRTransactionTimeDataMapper prTransactionTimeDataMapper)
        {
            _prCheckHelper = prTimeEntryCheckHelper ?? throw new ArgumentNullException(nameof(prTimeEntryCheckHelper));
            _prtNewTimeRepository = prtNewTimeRepository ?? throw new ArgumentNullException(nameof(prtNewTimeRepository));
            _prtNewBatchRepository = prtNewBatchRepository ?? throw new ArgumentNullException(nameof(prtNewBatchRepository));
            _prBatchHelper = prBatchHelper ?? throw new ArgumentNullException(nameof(prBatchHelper));
            _prRunNumberHelper = prRunNumberHelper ?? throw new ArgumentNullException(nameof(prRunNumberHelper));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
            _prTransactionTimeDataMapper = prTransactionTimeDataMapper ?? throw new ArgumentNullException(nameof(prTransactionTimeDataMapper));
        }

        /// <summary>
        /// Processes collection of pr transactions
        /// </summary>
        /// <param name="prTransactions"></param>
        /// <returns></returns>
        public IEnumerable<PRTransaction> ProcessTransactions(IEnumerable<PRTransaction> prTransactions, string batchApplication, string task)
        {
            if (string.IsNullOrEmpty(batchApplication))
            {
                throw new ArgumentNullException(nameof(batchApplication));
            }

            // If no transaction is valid, including when the collection is empty, the input is
            // returned untouched and no batch, run number or database write is made.
            if (!prTransactions.Any(x => x.IsValid()))
            {
                return prTransactions;
            }

            // The application of origin is taken from the first element, whether or not it is
            // valid, and is used for the whole batch and for removing that batch later.
            string application = prTransactions.FirstOrDefault()?.ApplicationOfOrigin;

            // The sequence starts at 1 and advances only after a transaction succeeds. For
            // example, with three valid transactions where the second fails, they receive 1, 2 and
            // 2, and the stored records are numbered 1 and 2.
            uint sequence = 1;
            // The batch record is stored before any transaction is processed, and one run number
            // is shared by every transaction in this call.
            string batch = CreateBatch(application, batchApplication, task);
            int runNumber = _prRunNumberHelper.Value.GetNextRunNumber();
            foreach (PRTransaction transaction in prTransactions.Where(x => x.IsValid()))
            {
                try
                {
                    transaction.Sequence = sequence;
                    transaction.ApplicationOfOriginBatch = batch;
                    transaction.Run = (uint)runNumber;
                    ProcessOneTransaction(transaction);
                    sequence++;
                }
                catch (Exception x)
                {
                    // Any exception, whether from mapping, the repository, the check helper or the
                    // commit, becomes an unprocessed Validation carrying the exception message.
                    // Processing then continues with the next transaction.
                    transaction.Validation = new PRSTimeSheetDTO.Validation
                    {
                        Processed = false,
                        ErrorMessages = new List<string>
                        {
                            x.Message
                        }
                    };
                }
            }

            // This check reads the Validation of every element, including those filtered out as
            // invalid. If none is marked processed, the batch record added by CreateBatch is
            // removed.
            if (!prTransactions.Any(x => x.Validation.Processed.Equals(true)))
            {
                RevertBatch(application, batch, PRT_Source.PR_SRC_INTERFACE);
            }

            return prTransactions;
        }

        private string CreateBatch(string application, string batchApplication, string task)
        {
            // A null or empty batch number aborts the whole call before any transaction is
            // touched.
            string batch = _prBatchHelper.Value.GetNextBatchNumber(batchApplication);
            if (string.IsNullOrEmpty(batch))
            {
                throw new InvalidOperationException(ValidationMessages.BatchFailedToCreate);
            }

            var sourceDescription = string.Empty;
            // Only the DPP application of origin gets a source description; every other
            // application stores an empty string.
            if (!string.IsNullOrEmpty(application) && application.Equals(Resources.DPPApplication))
            {
                sourceDescription = Resources.DPPSourceDescription;
            }

            PRTNewBatch newBatch = new PRTNewBatch
            {
                Appl_of_Origin = application,
                Batch = batch,
                Source_Description = sourceDescription,
                Date = DateTime.Today,
                Description = task,
                Source = (short)PRT_Source.PR_SRC_INTERFACE,
                Site = null,
                Type = (short)PRT_New_Batch_Type.Interface,
            };

            _prtNewBatchRepository.Value.Add(newBatch);
            return batch;
        }

        private void RevertBatch(string application, string batch, PRT_Source source)
        {
            _prtNewBatchRepository.Value.Remove(new PRTNewBatchKey
            {
                Appl_of_Origin = application,
                Batch = batch,
                Site = string.Empty,
                Source = (short)source
            });
        }

        private void ProcessOneTransaction(PRTransaction prTransaction)
        {
            if (prTransaction == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // An invalid transaction returns without mapping or writing, and its Validation is
            // left as it was.
            if (!prTransaction.IsValid())
            {
                return;
            }

            PRTTime prTime = _prTransactionTimeDataMapper.MapToTime(prTransaction);

            // The time record and the check are written inside one database transaction. If either
            // step throws, Commit is not reached and the exception propagates to
            // ProcessTransactions, which marks this transaction as not processed.
            ProcessInTransaction(() =>
            {
                _prtNewTimeRepository.Value.Add(prTime);
                _prCheckHelper.Value.ProcessInterfaceCheck(prTransaction);

                return;
            });

            // Processed is set only after the transactional work returns, so a true value means
            // both writes were committed.
            prTransaction.Validation = new PRSTimeSheetDTO.Validation
            {
                Processed = true,
                ErrorMessages = new List<string>()
            };
        }

        /// <summary>
        /// Executes given action in transation
        /// </summary>
        /// <param name="action"></param>
        protected virtual void ProcessInTransaction(Action action)
        {
            // A null action does nothing and opens no database transaction.
            if (action == null)
                return;

            using (var transaction = _pervasiveTransactionFactory.Value.CreateTransaction())
            {
                action.Invoke();
                transaction.Commit();
            }
        }
    }
}
