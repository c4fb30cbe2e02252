/*
 * Gets the run number for a transaction from the repository's increment-and-return call. The
 * transaction is only checked for null; it is not read or changed.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryRunPrefillService : IPRRunPrefillService
    {
        private readonly IPRTNewGeneralRepository _prNewGeneralRepository;

        public PRTimeEntryRunPrefillService(
            IPRTNewGeneralRepository prtNewGeneralRepository)
        {
            _prNewGeneralRepository = prtNewGeneralRepository ?? throw new ArgumentNullException(nameof(prtNewGeneralRepository));
        }

        /// <summary>
        /// Run prefills with the next run number, incremented in the database.
        /// </summary>
        public int PrefillRun(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }
            // Each call goes to the repository, so calling it more than once for one transaction
            // requests a new run each time.
            return _prNewGeneralRepository.IncrementAndReturnLastRun();
        }
    }
}
