using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PR;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.TimeEntryServices.Properties;
using VelreLor.TimeEntryServices.Interfaces.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Posts valid time transactions into a newly created payroll batch. Each transaction's
    /// Validation records whether it was posted.
    /// </summary>
    public class PRTransactionFullService : IPRTransactionService
    {
        private readonly IPRBatchHelper _prBatchHelper;
        private readonly Lazy<IPRTNewBatchRepository> _prtNewBatchRepository;
        private readonly IPRTimeEntryCheckHelper _prCheckHelper;
        private readonly Lazy<IPRTTimeRepository> _prtNewTimeRepository;
        private readonly IPRTransactionTimeDataMapper _transactionTimeDataMapper;
        private readonly IPRRunNumberHelper _prRunNumberHelper;

        public PRTransactionFullService(Lazy<IPRTTimeRepository> prtNewTimeRepository, Lazy<IPRTNewBatchRepository> prtNewBatchRepository,
            IPRTimeEntryCheckHelper prTimeEntryCheckHelper, IPRTransactionTimeDataMapper prTransactionTimeDataMapper, IPRBatchHelper prBatchHelper, IPRRunNumberHelper prRunNumberHelper)
        {
            _prtNewTimeRepository = prtNewTimeRepository ?? throw new ArgumentNullException(nameof(prtNewTimeRepository));
            _prtNewBatchRepository = prtNewBatchRepository ?? throw new ArgumentNullException(nameof(prtNewBatchRepository));
            _prCheckHelper = prTimeEntryCheckHelper ?? throw new ArgumentNullException(nameof(prTimeEntryCheckHelper));
            _transactionTimeDataMapper = prTransactionTimeDataMapper ?? throw new ArgumentNullException(nameof(prTransactionTimeDataMapper));
            _prBatchHelper = prBatchHelper ?? throw new ArgumentNullException(nameof(prBatchHelper));
            _prRunNumberHelper = prRunNumberHelper ?? throw new ArgumentNullException(nameof(prRunNumberHelper));
        }

        /// <summary>
        /// Process the PR Transactions an times stamp into payroll if they are valid.
        /// Create a Batch for the good times.  If they all fail, remove the batch once we are done processing.
        /// </summary>
        /// <param name="prTransactions"></param>
        /// <param name="batchApplication"></param>
        /// <param name="task"></param>
        public IEnumerable<PRTransaction> ProcessTransactions(IEnumerable<PRTransaction> prTransactions, string batchApplication,
            string task)
        {
            if (string.IsNullOrEmpty(batchApplication))
            {
                throw new ArgumentNullException(nameof(batchApplication));
            }

            // When nothing is valid, no batch or run number is taken and the input is returned
            // unchanged.
            if (!prTransactions.Any(x => x.IsValid()))
            {
                return prTransactions;
            }

            // The application of origin is taken from the first transaction and used for the whole
            // batch, including its removal.
            var application = prTransactions.FirstOrDefault()?.ApplicationOfOrigin;

            //Start our sequence number - we start at 1.
            uint sequence = 1;

            // One batch and one run number are shared by every transaction in this call.
            var batch = CreateBatch(application, batchApplication, task);
            var runNumber = _prRunNumberHelper.GetNextRunNumber();
            // Loop through the valid Transactions only
            foreach (var prValidTransaction in prTransactions.Where(x => x.IsValid()))
            {
                try
                {
                    // Sequence only advances on success, so posted transactions are numbered 1, 2,
                    // 3 with no gaps. For example, if the second of three fails, the third still
                    // gets 2.
                    prValidTransaction.Sequence = sequence;
                    prValidTransaction.ApplicationOfOriginBatch = batch;
                    prValidTransaction.Run = (uint)runNumber;

                    ProcessOneTransaction(prValidTransaction);
                    sequence++;
                }
                catch (Exception ex)
                {
                    //Reset the ValidationDTO and add the error message - 
                    prValidTransaction.Validation = new PRSTimeSheetDTO.Validation
                    {
                        Processed = false,
                        ErrorMessages = new List<string> { ex.Message }
                    };
                }
            }

            //If we have any valid Entries, return the collection, else remove the batch
            if (!prTransactions.Any(x => x.Validation.Processed.Equals(true)))
            {
                // The batch key must match the one built in CreateBatch: same application, batch
                // number, enter-time source, and an empty site.
                RevertBatch(application, batch, PRT_Source.PR_SRC_ENTER_TIME);
            }

            return prTransactions;
        }

        /// <summary>
        /// Create a PRTNewBatch entity and save it to the repository
        /// </summary>
        /// <param name="application">Value of the transaction's ApplicationOfOrigin property</param>
        /// <param name="batchApplication"></param>
        /// <param name="task"></param>
        /// <returns>batch</returns>
        private string CreateBatch(string application, string batchApplication, string task)
        {
            var batchNumber = _prBatchHelper.GetNextBatchNumber(batchApplication);
            // An empty batch number stops processing before any transaction is touched.
            if (string.IsNullOrEmpty(batchNumber))
            {
                throw new InvalidOperationException(ValidationMessages.BatchFailedToCreate);
            }

            var sourceDescription = string.Empty;
            // Only the DPP application gets a source description. Every other application leaves
            // it empty.
            if (!string.IsNullOrEmpty(application) && application.Equals(Resources.DPPApplication))
            {
                sourceDescription = Resources.DPPSourceDescription;
            }

            PRTNewBatch prBatch = new PRTNewBatch
            {
                Appl_of_Origin = application,
                Batch = batchNumber,
                Source_Description = sourceDescription,
                Date = DateTime.Today,
                Description = task,
                Source = (short)PRT_Source.PR_SRC_ENTER_TIME,
                Site = null,
                Type = (short)PRT_New_Batch_Type.Unprocessed
            };

            _prtNewBatchRepository.Value.Add(prBatch);

            return batchNumber;
        }

        /// <summary>
        /// Remove a PRTNewBatch entity from the repository
        /// </summary>
        /// <param name="application">Value of the transaction's ApplicationOfOrigin property</param>
        /// <param name="batch">batch to be deleted</param>
        /// <param name="source">Source of the batch</param>
        private void RevertBatch(string application, string batch, PRT_Source source)
        {
            // Site is an empty string here, while CreateBatch stores Site as null.
            _prtNewBatchRepository.Value.Remove(new PRTNewBatchKey { Appl_of_Origin = application, Batch = batch, Site = string.Empty, Source = (short)source });
        }

        /// <summary>
        /// Processes a single PRTransaction to PRTTime
        /// </summary>
        /// <param name="prTransaction">PRTransaction</param>
        /// <returns>void</returns>
        private void ProcessOneTransaction(PRTransaction prTransaction)
        {
            if (prTransaction == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Invalid transactions are left as they are, with no Validation change.
            if (!prTransaction.IsValid()) { return; }

            PRTTime prTime;

            //If there is a problem, set Validation Dto and return
            try
            {
                // Validate the check if there is one.
                _prCheckHelper.ValidateCheck(prTransaction.Employee, prTransaction.PeriodEndDate);
            }
            catch (Exception ex)
            {
                // A check validation failure is recorded on the transaction and not thrown, so the
                // caller's sequence still advances for it.
                prTransaction.Validation = new PRSTimeSheetDTO.Validation
                {
                    Processed = false,
                    ErrorMessages = new List<string> { ex.Message }
                };
                return;
            }

            // The time record is saved before the check is ensured, so that a failure can be
            // undone by removing it.
            prTime = _transactionTimeDataMapper.MapToTime(prTransaction);
            try
            {
                _prtNewTimeRepository.Value.Add(prTime);
            }
            catch (Exception)
            {
                // Save errors are replaced by a generic message, and that message is what the
                // caller stores.
                throw new InvalidOperationException(ValidationMessages.FailedToSaveTimeEntry);
            }
            try
            {
                // Ensure there is a check. This can throw exception
                _prCheckHelper.EnsureCheckExists(prTransaction);
            }
            catch
            {
                // If something went wrong, back out the PRTTime records
                _prtNewTimeRepository.Value.Remove(prTime.PrimaryKey);
                // Rethrowing keeps the original error message for the caller's Validation, after
                // the time record has been removed.
                throw;
            }

            // If this was successful, set Validation Dto to Processed = true
            prTransaction.Validation = new PRSTimeSheetDTO.Validation
            {
                Processed = true,
                ErrorMessages = new List<string>()
            };
        }
    }
}
