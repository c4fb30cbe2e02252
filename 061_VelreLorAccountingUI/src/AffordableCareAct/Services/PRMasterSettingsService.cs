using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using System.Collections.Generic;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// The PR Master Settings service contains the implementation for interacting with the PR Master Settings Repository.
    /// </summary>
    public class PRMasterSettingsService : IPRMasterSettingsService
    {
        /// <summary>
        /// Settings and code lists are read from this repository on every call; nothing is cached
        /// here.
        /// </summary>
        private IPRMasterSettingsRepository _prmSettingsRepository;

        /// <summary>
        /// Instantiate a new PRMasterSettingsService.
        /// </summary>
        /// <param name="prmSettingsRepository">The PR Master Settings Repository to use to connect to the PR Master Settings database.</param>
        public PRMasterSettingsService(IPRMasterSettingsRepository prmSettingsRepository)
        {
            if (prmSettingsRepository == null)
                throw new ArgumentNullException("prmSettingsRepository");

            _prmSettingsRepository = prmSettingsRepository;
        }

        public DateTime? GetCurrentPRYear()
        {
            // A new settings read is made on each call; only the year part of the returned date is
            // meaningful to callers.
            return _prmSettingsRepository.GetSettings().CurrentYear;
        }

        public List<string> GetACACoverageCodeList()
        {
            return _prmSettingsRepository.GetMasterACACoverageCodes();
        }

        public List<string> GetACASafeHarborCodeList()
        {
            return _prmSettingsRepository.GetMasterACASafeHarborCodes();
        }

        public List<string> GetACAStatusList()
        {
            return _prmSettingsRepository.GetMasterACAStatusList();
        }

        /// <summary>
        /// Returns the same settings object that GetCurrentPRYear reads from.
        /// </summary>
        public PRMasterSettings GetACADefaults()
        {
            return _prmSettingsRepository.GetSettings();
        }
    }
}
