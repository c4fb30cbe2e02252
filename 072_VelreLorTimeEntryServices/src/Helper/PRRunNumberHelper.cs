namespace VelreLor.TimeEntryServices.Helper
{
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.TimeEntryServices.Interfaces.Helper;
    using System;

    /// <summary>
    /// Helper class that handles PR estimates run numbers
    /// </summary>
    public class PRRunNumberHelper : IPRRunNumberHelper
    {
        /// <summary>
        /// Repository for accessing PRT_NEW general table
        /// </summary>
        private readonly Lazy<IPRTNewGeneralRepository> _prNewGeneralRepository;

        /// <summary>
        /// Constructor for <see cref="PRRunNumberHelper"/>
        /// </summary>
        /// <param name="prtNewGeneralRepository">Repository for accessing PRT_NEW general table</param>
        public PRRunNumberHelper(Lazy<IPRTNewGeneralRepository> prtNewGeneralRepository)
        {
            // The repository is resolved lazily, so it is only built on the first GetNextRunNumber
            // call.
            _prNewGeneralRepository = prtNewGeneralRepository ?? throw new ArgumentNullException(nameof(prtNewGeneralRepository));
        }

        /// <summary>
        /// Gets the next run number
        /// </summary>
        /// <returns>The next run number</returns>
        public int GetNextRunNumber()
        {
            // The counter is incremented before the value is returned, so the caller gets the new
            // last run. Each call uses up a run number.
            return _prNewGeneralRepository.Value.IncrementAndReturnLastRun();
        }
    }
}
