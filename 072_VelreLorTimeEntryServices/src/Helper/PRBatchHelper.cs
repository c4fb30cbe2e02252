namespace VelreLor.TimeEntryServices.Helper
{
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.TimeEntryServices.Interfaces.Helper;
    using System;

    /// <summary>
    /// Class for managing PR Batch Number
    /// </summary>
    public class PRBatchHelper : IPRBatchHelper
    {
        /// <summary>
        /// To Intialize Pay Roll variables with Lazy
        /// </summary>
        private Lazy<IPRMPayrollControlsRepository> _prHeaderRepository;

        /// <summary>
        /// To Initialize Payables Repo with Lazy
        /// </summary>
        private Lazy<IPJMProcessingControlsRepository> _pjHeaderRepository;

        /// <summary>
        /// Constructor for PrBatchHelper
        /// </summary>
        /// <param name="pjmProcessingControlsRepository">PJM Processing Controls Repository</param>
        /// <param name="prmPayrollControlsRepository">PRM Processing Controls Repository</param>
        public PRBatchHelper(Lazy<IPJMProcessingControlsRepository> pjmProcessingControlsRepository,
                           Lazy<IPRMPayrollControlsRepository> prmPayrollControlsRepository)
        {
            // The repositories are Lazy, so neither is built until GetNextBatchNumber asks for it.
            // A "PR" call never creates the payables repository, and the reverse holds too.
            _pjHeaderRepository = pjmProcessingControlsRepository ?? throw new ArgumentNullException(nameof(pjmProcessingControlsRepository));

            _prHeaderRepository = prmPayrollControlsRepository ?? throw new ArgumentNullException(nameof(prmPayrollControlsRepository));
        }

        /// <summary>
        /// Gets the next batch number for the given application and increments it
        /// </summary>
        /// <param name="application">Application code</param>
        /// <returns>The batch number</returns>
        public string GetNextBatchNumber(string application)
        {
            string batch = string.Empty;

            // The code match ignores case, so "pj" and "PJ" reach the same repository. A null
            // application throws NullReferenceException before any branch is taken.
            if (application.Equals("PJ", StringComparison.OrdinalIgnoreCase))
            {
                // The repository returns the current batch and advances its counter in one call,
                // so every call uses up a batch number even if the caller later discards it.
                batch = _pjHeaderRepository.Value.GetBatchAndIncrement();
            }
            else if (application.Equals("PR", StringComparison.OrdinalIgnoreCase))
            {
                batch = _prHeaderRepository.Value.GetBatchAndIncrement();
            }
            else
            {
                // Any code other than PJ or PR is rejected, and no counter is touched when that
                // happens.
                throw new NotImplementedException();
            }

            return batch;
        }
    }
}
