/*
 * Exposes four GL settings records from one repository: fiscal controls, account format, derived
 * fields and ledger settings, each cast to its own view type. Only fiscal controls goes into the
 * dictionary from GetApplicationSettings; the other three are reachable only through their typed
 * getters. A null repository is refused in the constructor.
 */
using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingServices.ApplicationSettings
{
    /// <summary>
    /// Concrete class that manages all methods for the GL application settings
    ///  stored in the SQL database
    /// </summary>
    public class GLApplicationSettingsSQLService : IGLApplicationSettingsSQLService
    {
        private readonly IGLSettingsSQLRepository _glSettingsSQLRepository;

        public GLApplicationSettingsSQLService(IGLSettingsSQLRepository repository)
        {
            if (repository == null)
            {
                throw new ArgumentNullException(nameof(repository));
            }
            _glSettingsSQLRepository = repository;
        }
        public Dictionary<string, GuidRecord> GetApplicationSettings()
        {
            // Holds only the fiscal controls record, under GLM_MASTER__FISCAL_CONTROLS; account
            // format, derived fields and ledger settings are not included.
            return new Dictionary<string, GuidRecord>
            {
                {"GLM_MASTER__FISCAL_CONTROLS", _glSettingsSQLRepository.GetSettings()},
            };
        }

        public GLM_MASTER__FISCAL_CONTROLS_VIEW GetSettings()
        {
            // The same record that the dictionary method stores, here cast to its view.
            return (GLM_MASTER__FISCAL_CONTROLS_VIEW)_glSettingsSQLRepository.GetSettings();
        }

        public GLM_MASTER__ACCOUNT_FORMAT_VIEW GetAccountFormatSettings()
        {
            // Each of these three getters calls its own repository method and casts the result to
            // the matching view.
            return (GLM_MASTER__ACCOUNT_FORMAT_VIEW)_glSettingsSQLRepository.GetAccountFormatSettings();
        }

        public GLM_MASTER__DERIVED_FLDS__FS_VIEW GetDerivedFldsFsSettings()
        {
            return (GLM_MASTER__DERIVED_FLDS__FS_VIEW)_glSettingsSQLRepository.GetDerviedFLDSFSSettings();
        }

        public GLM_MASTER__LEDGER_SETTINGS_VIEW GetLedgerSettings()
        {
            return (GLM_MASTER__LEDGER_SETTINGS_VIEW)_glSettingsSQLRepository.GetLedgerSettings();
        }
    }
}
