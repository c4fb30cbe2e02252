using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// The System Pay Service contains the implementation for interacting with PR System Pay Repository. 
    /// </summary>
    public class PRSystemPayService : IPRSystemPayService
    {
        /// <summary>
        /// Pay types are read from this repository, which is never null after construction.
        /// </summary>
        private IPRSPayRepository _prSystemPayRepository;

        /// <summary>
        /// Instantiate a new PR System Pay Service instance using the specified PR System Pay Repository.
        /// </summary>
        /// <param name="prSystemPayRepository">The PR System Pay Repository to use to connect to the PR System Pay file.</param>
        public PRSystemPayService(IPRSPayRepository prSystemPayRepository)
        {
            if (prSystemPayRepository == null)
                throw new ArgumentNullException("prSystemPayRepository");

            _prSystemPayRepository = prSystemPayRepository;
        }

        /// <summary>
        /// This method retrieves all system pays.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PRSPay> GetSystemPays()
        {
            // Runs synchronously, unlike the other services, so the call blocks the calling
            // thread.
            return _prSystemPayRepository.GetAll();
        }
    }
}
