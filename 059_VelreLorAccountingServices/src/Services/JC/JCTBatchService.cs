using VelreLor.AccountingCore.Entities;
using VelreLor.Mobile.RolesProviderService;
using VelreLor.AccountingCore.Constants;
using VelreLor.Accounting;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingServices.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// Service to manage batching of Job Cost transactions
    /// </summary>
    public class JCTBatchService : IJCTBatchService
    {

        #region ivars

        /// <summary>
        /// Custom description constant for the graphics change management event
        /// </summary>
        private const int GraphicsChangeManagementEventId = 682;

        /// <summary>
        /// Last batch created by this service
        /// </summary>
        private string _lastBatch;

        /// <summary>
        /// Batch repo
        /// </summary>
        private readonly IJCBatchRepository _jcBatchRepository;

        /// <summary>
        /// Transaction repo
        /// </summary>
        private readonly IJCTransactionRepository _jcTransactionRepository;

        /// <summary>
        /// JCM Processing settings
        /// </summary>
        private readonly IJCMasterRepository _jcmProcessingSettingsRepository;

        /// <summary>
        /// PJM Processing control repository
        /// </summary>
        private readonly Lazy<IPJMProcessingControlsRepository> _pjmProcessingControlsRepository;

        /// <summary>
        /// Managers the Custom descriptions repository for descriptions
        /// </summary>
        private readonly Lazy<ICustomDescriptionService> _customDescriptionService;

        /// <summary>
        /// Role provide service for verifying security
        /// </summary>
        private readonly IRolesProviderService _rolesProviderService;


        #endregion //ivars

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="jcBatchRepository">Batch repo</param>
        /// <param name="jcTransactionRepository">Transaction repo</param>
        /// <param name="jcmProcessingSettingsRepository">JCM Processing settings</param>
        /// <param name="pjmProcessingControlsRepository">PJM Processing Control repo</param>
        /// <param name="customDescriptionService">Manager custom descriptions repository</param>
        /// <param name="rolesProviderService">Role provider service for verifying security</param>
		public JCTBatchService(IJCBatchRepository jcBatchRepository, IJCTransactionRepository jcTransactionRepository, IJCMasterRepository jcmProcessingSettingsRepository, 
			                      Lazy<IPJMProcessingControlsRepository> pjmProcessingControlsRepository, Lazy<ICustomDescriptionService> customDescriptionService, IRolesProviderService rolesProviderService)
        {
            // Each dependency is checked here so a missing registration fails at construction
            // rather than at the first batch or post call.
            if (jcBatchRepository == null) throw new ArgumentNullException("jcBatchRepository");
            if (jcTransactionRepository == null) throw new ArgumentNullException("jcTransactionRepository");
            if (jcmProcessingSettingsRepository == null) throw new ArgumentNullException("jcmProcessingSettingsRepository");
            if (pjmProcessingControlsRepository == null) throw new ArgumentNullException("pjmProcessingControlsRepository");
            if (customDescriptionService == null) throw new ArgumentNullException("customDescriptionService");
            if (rolesProviderService == null) throw new ArgumentNullException("rolesProviderService");

            _jcBatchRepository = jcBatchRepository;
            _jcTransactionRepository = jcTransactionRepository;
            _jcmProcessingSettingsRepository = jcmProcessingSettingsRepository;
            _pjmProcessingControlsRepository = pjmProcessingControlsRepository;
            _customDescriptionService = customDescriptionService;
            _rolesProviderService = rolesProviderService;
            // Starts as an empty string, not null, so LastBatch can be read before any batch is
            // created.
            _lastBatch = "";
        }

        /// <summary>
        /// Last batch
        /// </summary>
        public string LastBatch
        {
            // Holds only the batch from the most recent Create call on this instance; PostJCBatch
            // never changes it.
            get { return _lastBatch; }
        }

        #region Functions

        /// <summary>
        /// Creates a batch for a Job Cost transaction
        /// </summary>
        /// <returns>new batch</returns>
        public JCBatch CreateBatchForJCTransaction()
        {
            var batch = new JCBatch();
            // Initialize runs before the fields are set, so these assignments override whatever
            // defaults it applies.
            _jcBatchRepository.Initialize(batch);

            batch.ApplicationofOrigin = "JC";
            // The JC batch counter advances here even if the Add below fails, so a failed create
            // can leave a gap in batch numbers.
            batch.Batch =  _jcmProcessingSettingsRepository.IncrementAndReturnLastBatch();
            batch.Source = (short) JCBatchSourceKeys.ChangeManagement;
            batch.SourceDescription = "Change Management Activity";
            batch.BatchType = (short) JCBatchTypes.RecordOnlyAccrual;
            batch.BatchDescription = "Change Management Activity";
            batch.Date = DateTime.Today;

            // The batch is saved before LastBatch is set, so an exception from Add leaves
            // LastBatch on the previous batch.
            _jcBatchRepository.Add(batch);
            _lastBatch = batch.Batch;

            return batch;
        }

        /// <summary>
        /// Creates a batch for a Project Job Management Change Management transaction
        /// </summary>
        /// <param name="batchID">batchID from PJ</param>
        /// <param name="custDescConstantForChgMgmt">Customer description constant as integer for graphics change management event</param>
        /// <returns>New JC Batch</returns>
        public JCBatch CreateBatchForPJChangeManagement(string batchID, int custDescConstantForChgMgmt)
        {
            var jcBatch = new JCBatch();
            _jcBatchRepository.Initialize(jcBatch);

            jcBatch.ApplicationofOrigin = "PJ";
            // The caller supplies the batch ID, so uniqueness depends on the caller and no counter
            // is advanced here.
            jcBatch.Batch = batchID;
            jcBatch.BatchType = (short)JCBatchTypes.RecordOnlyAccrual;
            // Only the value 682 selects the graphics cost source; every other constant falls back
            // to billing change management events.
            jcBatch.Source = custDescConstantForChgMgmt == GraphicsChangeManagementEventId ? (short)PJBatchSourceKeys.GraphicsCostInc : (short)PJBatchSourceKeys.BillingChangeManagementEvents;
            // The lookup key is built from the constant, so 682 yields "PJ [682I]".
            jcBatch.SourceDescription = _customDescriptionService.Value.GetCustomDescription("PJ [" + custDescConstantForChgMgmt + "I]");
            // The batch description mirrors the custom source description rather than using fixed
            // text.
            jcBatch.BatchDescription = jcBatch.SourceDescription;
            jcBatch.Date = DateTime.Today;

            _jcBatchRepository.Add(jcBatch);
            _lastBatch = jcBatch.Batch;

            return jcBatch;
        }

        /// <summary>
        /// Creates a batch for Field Reports transactions
        /// </summary>
        /// <returns>new batch</returns>
        public JCBatch CreateBatchForJCTransactionForFieldReports()
        {
            var batch = new JCBatch();
            _jcBatchRepository.Initialize(batch);

            batch.ApplicationofOrigin = "PJ";
            // Field report batches take their number from the PJ processing counter, not the JC
            // counter used for change management batches.
            batch.Batch = _pjmProcessingControlsRepository.Value.GetBatchAndIncrement();
            batch.Source = (short)JCBatchSourceKeys.FieldReports;
            batch.SourceDescription = "Field Reports";
            batch.BatchType = (short)JCBatchTypes.RecordOnlyAccrual;
            batch.BatchDescription = "Field Reports";
            batch.Date = DateTime.Today;

            _jcBatchRepository.Add(batch);
            _lastBatch = batch.Batch;

            return batch;
        }

        /// <summary>
        /// Updates the totals for the batch
        /// </summary>
        /// <param name="jcBatch">Batch to update</param>
        /// <param name="numTrans">Number of Transactions to increment total by</param>
        /// <param name="totalAmount">Amount to increment total by</param>
        public void UpdateBatchTotals(ref JCBatch jcBatch, uint numTrans, double totalAmount)
        {
            // The ref parameter is only read and updated in place; the reference itself is never
            // reassigned.
            if (jcBatch == null) throw new ArgumentNullException("jcBatch");

            // Entered and posted totals rise by the same amounts, so a batch built through this
            // service keeps them equal, for example 3 transactions of 150.0 adding 3 and 150.0 to
            // both pairs.
            jcBatch.Transactions = jcBatch.Transactions + numTrans;
            jcBatch.Amount = jcBatch.Amount + totalAmount;
            jcBatch.TransactionsPosted = jcBatch.TransactionsPosted + numTrans;
            jcBatch.AmountPosted = jcBatch.AmountPosted + totalAmount;

            // Totals persist on every call, so callers adding lines one at a time cause one
            // repository update per call.
            _jcBatchRepository.Update(jcBatch);
        }

        /// <summary>
        /// Posts the batch to JC using the Post Entries method.
        /// </summary>
        /// <param name="jctBatchKey">Batch key</param>
        /// <param name="jcPostingServiceFactory">Post entries service</param>
        /// <param name="jcPostError">Out param that will hold the error returned by post entries</param>
        /// <param name="jcPostJournalPath">Out param that will hold the path and filename of the created post entries journal</param>
        /// <returns>JCPostStatus post status</returns>
        public JCPostStatus PostJCBatch(JCBatchKey jctBatchKey, IJCPostingServiceFactory jcPostingServiceFactory, out string jcPostError, out string jcPostJournalPath)
        {
            // Stays PostSuccussful unless the posting call returns an error.
            var returnVal = JCPostStatus.PostSuccussful;
            jcPostError = string.Empty;
            jcPostJournalPath = string.Empty;

            // The out parameters are already set to empty, so they hold defined values even when
            // this throws.
            if (jctBatchKey == null)
                throw new ArgumentNullException("jctBatchKey");

            // Existence is checked before security, so a missing batch is reported even to a user
            // without permission.
            if (!_jcBatchRepository.Exists(jctBatchKey))
            {
                jcPostError = "Batch " + jctBatchKey.Batch + " does not exist.";
                return JCPostStatus.BatchDoesNotExist;
            }

            const string postEntriesTask = "JC > Post Entries";
            try
            {
                // Authorization is checked against the task name used in the message below.
                if (!_rolesProviderService.AuthorizeForCurrentUser(postEntriesTask))
                {
                    jcPostError = "You do not have permission to perform the Post Entries task in JC.";
                    return JCPostStatus.InsufficientPermissions;
                }
            }
            catch 
            {
                // Any failure in the security check is reported as insufficient permissions, so
                // the post never goes ahead without a positive answer.
                jcPostError = "There was a problem checking security for the " + postEntriesTask + " task.";
                return JCPostStatus.InsufficientPermissions;                
            }

            //Check for any transactions that post from the back office
            var jcTransactions = _jcTransactionRepository.GetByBatchId(jctBatchKey.Batch);
            // Back office types and any value outside the enum both block posting; this is the
            // same test PostableBatches uses.
            if (jcTransactions.Any(t => t.TransactionType == JCTransactionTypes.BackOffice || !Enum.IsDefined(typeof(JCTransactionTypes), t.TransactionType)))
            {
                jcPostError = "Batch contains transactions that can only be posted in the back office.";
                // A blocked batch returns BatchDoesNotExist, so callers can tell this case apart
                // only by the message text.
                return JCPostStatus.BatchDoesNotExist;
            }
   
            try
            {
                // The posting service is disposed even when the post throws.
                using (var jcPost = jcPostingServiceFactory.GetService())
                {
                    // The Source key is narrowed to short to match what the posting service
                    // expects.
                    jcPost.PostOneJCBatchWithJournal(jctBatchKey.ApplicationofOrigin, jctBatchKey.Batch, jctBatchKey.Source, out jcPostError, out jcPostJournalPath);
                }
            }
            catch (Exception ex)
            {
                // The full exception is logged before it is replaced by a fixed message, because
                // the caller receives only that message.
                AccountingServiceEventSource.Log.Error("JCTBatchService", "PostJCBatch", ex.ToString());
                jcPostError = "Could not load Sage.Business.CRE.JobCost.dll when attempting to post to JC.";
            }

            // Success is judged only by an empty error string, from the posting service or from
            // the catch above.
            if (!string.IsNullOrEmpty(jcPostError))
            {
                returnVal = JCPostStatus.ErrorFromJC;
            }

            return returnVal;
        }

        /// <summary>
        /// Gets the batches from JC that can be posted to JC using PostEntries
        /// </summary>
        /// <param name="applicationOfOrigin">Application of origin</param>
        /// <returns>IEnumerable of JCBatch's</returns>
        public IEnumerable<JCBatch> PostableBatches(string applicationOfOrigin)
        {
            // Runs one transaction query for each batch, and because the sequence is lazy the
            // queries run again each time it is enumerated.
            return _jcBatchRepository.GetAll(applicationOfOrigin).Where(b => !_jcTransactionRepository.GetByBatchId(b.Batch).Any(t => t.TransactionType == JCTransactionTypes.BackOffice || !Enum.IsDefined(typeof(JCTransactionTypes), t.TransactionType)));
        }

        #endregion //Functions
    }
}
