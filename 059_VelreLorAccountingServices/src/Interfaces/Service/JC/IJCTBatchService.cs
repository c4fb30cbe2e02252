/*
 * Declares the job cost batch operations: creating batches for transactions, field reports and
 * change management, updating totals, posting, and listing postable batches.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.Mobile.RolesProviderService;
using VelreLor.AccountingCore.Constants;
using VelreLor.Accounting;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingServices.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// The members of JCTBatchService that its callers reach through the container.
    /// </summary>
    public interface IJCTBatchService
    {
        string LastBatch { get; }
        JCBatch CreateBatchForJCTransaction();
        JCBatch CreateBatchForPJChangeManagement(string batchID, int custDescConstantForChgMgmt);
        JCBatch CreateBatchForJCTransactionForFieldReports();
        /// <summary>
        /// jcBatch is passed by ref, so an implementation may replace the caller's batch, not only
        /// change its fields.
        /// </summary>
        void UpdateBatchTotals(ref JCBatch jcBatch, uint numTrans, double totalAmount);
        /// <summary>
        /// Returns a JCPostStatus, with the error text and journal path in out parameters; posting
        /// services come from the given factory.
        /// </summary>
        JCPostStatus PostJCBatch(JCBatchKey jctBatchKey, IJCPostingServiceFactory jcPostingServiceFactory, out string jcPostError, out string jcPostJournalPath);
        IEnumerable<JCBatch> PostableBatches(string applicationOfOrigin);
    }
}
