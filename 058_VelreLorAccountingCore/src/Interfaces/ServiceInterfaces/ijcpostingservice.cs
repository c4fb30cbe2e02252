using System;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// Posts Job Cost batches; callers must dispose it after use.
    /// </summary>
    public interface IJCPostingService : IDisposable
    {
        /// <summary>
        /// Gets or Sets the file name for the JC Source Journal and Journal Distributions History File to use when posting 
        /// </summary>
        string NewJCTFileName { get; set; }

        /// <summary>
        /// Gets or Sets the file name for the JC Source Journal and Journal Distributions History File using 
        /// based on the fiscal year of the batch being posted 
        /// </summary>
        string CurrentJCTFileName { get; set; }

        /// <summary>
        /// Posts the specified Job Cost batch by calling native MAS code to create a record in the
        /// JC Source Journals and Journal Distributions History File and then calls JCPostingService 
        /// to move records to the HST Job Cost History Details  file.
        /// </summary>
        /// <param name="strApplication">The integration source application code in "JC" </param>
        /// <param name="strBatchID">The ID of the Payable batch to be posted</param>
        /// <param name="batchSource">The source of the batch in 01, 05 or 07</param>
        /// <param name="outErrorText">Returns error text</param>
        /// <param name="outJrnlPath">The returned value representing the source journal that was created</param>
        void PostOneJCBatchWithJournal(string strApplication, string strBatchID, short batchSource, out string outErrorText, out string outJrnlPath);

        /// <summary>
        /// Posts the specified Job Cost batch by calling native MAS code to create a record in the
        /// JC Source Journals and Journal Distributions History File, and then to move records to the HST Job Cost History Details  file.
        /// </summary>
        /// <param name="strApplication">The integration source application code in "JC" </param>
        /// <param name="strBatchID">The ID of the Payable batch to be posted</param>
        /// <param name="batchSource">The source of the batch in 01, 05 or 07</param>
        /// <param name="outErrorText">Returns error text</param>
        void PostOneJCBatch(string strApplication, string strBatchID, short batchSource, out string outErrorText);
    }
}
