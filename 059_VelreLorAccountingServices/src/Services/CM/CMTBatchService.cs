/*
 * Creates and reads cash management batch records. CreateBatchForTransaction copies the
 * transaction's origin application and batch number into a new batch, stamps it with the given
 * description and the local time, and reports success as a bool instead of throwing. Get passes a
 * key straight to the repository.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    public class CMTBatchService : ICMTBatchService
    {

        private readonly ICMTBatchRepository _batchRepository;

        public CMTBatchService(ICMTBatchRepository batchRepository)
        {
            _batchRepository = batchRepository;
        }

        /// <summary>
        /// Creates batch for a transaction
        /// </summary>
        /// <param name="transaction">The CMTTransaction.</param>
        /// <param name="sourceDescription">The source description.</param>
        /// <returns>true if success.</returns>
        public bool CreateBatchForTransaction(CMTTransaction transaction, string sourceDescription)
        {
            if (transaction != null)
            {
                var batch = new CMTBatch();
                batch.ApplicationofOrigin = transaction.ApplicationofOrigin;
                batch.Batch = transaction.Batch;
                // The source is fixed to AccountsPayable, whatever the transaction's
                // ApplicationofOrigin says.
                batch.BatchSource = CMTBatch.Source.AccountsPayable;
                batch.DPOriginalLocation = string.Empty;
                batch.SourceDescription = sourceDescription;
                batch.Date = DateTime.Now;
                // The same text fills both SourceDescription and BatchDescription.
                batch.BatchDescription = sourceDescription;

                // A failing Add is caught and turned into false, and a null transaction also
                // yields false.
                try
                {
                    _batchRepository.Add(batch);
                    return true;
                }
                catch
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the batch
        /// </summary>
        /// <param name="key">The file key</param>
        /// <returns>The <see cref="CMTBatch"/></returns>
        public CMTBatch Get(CMTBatchKey key)
        {
            return _batchRepository.Get(key);
        }
    }
}
