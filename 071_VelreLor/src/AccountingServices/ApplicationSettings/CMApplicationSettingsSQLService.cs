/*
 * Wraps one CM settings repository and exposes its record two ways: cast to the CM settings view,
 * or inside a one-entry dictionary keyed by table name. A null repository is refused at
 * construction.
 */
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingServices.ApplicationSettings
{
    /// <summary>
    /// Concrete class that manages all methods for the CM application settings
    ///  stored in the SQL database
    /// </summary>
    public class CMApplicationSettingsSQLService : ICMApplicationSettingsSQLService
    {
        private readonly ICMSettingsSQLRepository _cmSettingsSQLRepository;

        public CMApplicationSettingsSQLService(ICMSettingsSQLRepository repository)
        {
            if (repository == null)
            {
                throw new ArgumentNullException(nameof(repository));
            }
            _cmSettingsSQLRepository = repository;
        }

        public Dictionary<string, GuidRecord> GetApplicationSettings()
        {
            // Builds a fresh dictionary on each call, holding the repository's current record
            // uncast under CMM_MASTER__CM_SETTINGS.
            return new Dictionary<string, GuidRecord>
            {
                {"CMM_MASTER__CM_SETTINGS", _cmSettingsSQLRepository.GetSettings()},
            };
        }

        public CMM_MASTER__CM_SETTINGS_VIEW GetSettings()
        {
            // Same repository call as the dictionary method, cast to the view type instead.
            return (CMM_MASTER__CM_SETTINGS_VIEW)_cmSettingsSQLRepository.GetSettings();
        }
    }
}
