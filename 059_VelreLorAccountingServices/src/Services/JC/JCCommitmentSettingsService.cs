/*
 * Hands back the commitment settings record its repository returns, with no caching or change, so
 * each GetSettings call asks the repository again.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// Reads the company's commitment settings record of MASTER.JCM.
    /// </summary>
    public class JCCommitmentSettingsService : IJCCommitmentSettingsService
    {
        private readonly IJCCommitmentSettingsRepository _settingsRepository;

        public JCCommitmentSettingsService(IJCCommitmentSettingsRepository settingsRepository)
        {
            // A null repository fails at construction.
            _settingsRepository = settingsRepository ?? throw new ArgumentNullException("settingsRepository");
        }

        public JCCommitmentSettings GetSettings()
        {
            return _settingsRepository.Get();
        }
    }
}
