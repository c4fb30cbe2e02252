/*
 * Wraps one CN settings repository and exposes its record two ways: cast to the CN settings view,
 * or inside a one-entry dictionary. A null repository is refused in the constructor.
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
    /// Concrete class that manages all methods for the CN application settings
    ///  stored in the SQL database
    /// </summary>
    public class CNApplicationSettingsSQLService : ICNApplicationSettingsSQLService
    {
        private readonly ICNSettingsSQLRepository _cnSettingsSQLRepository;

        public CNApplicationSettingsSQLService(ICNSettingsSQLRepository repository)
        {
            if (repository == null)
            {
                throw new ArgumentNullException(nameof(repository));
            }
            _cnSettingsSQLRepository = repository;
        }
        public Dictionary<string, GuidRecord> GetApplicationSettings()
        {
            // The key uses the CNS_SETTINGS prefix, matching the view type that GetSettings
            // returns rather than a master table name.
            return new Dictionary<string, GuidRecord>
            {
                {"CNS_SETTINGS__CN_SETTINGS", _cnSettingsSQLRepository.GetSettings()},
            };
        }

        public CNS_SETTINGS__CN_SETTINGS_VIEW GetSettings()
        {
            // Fetches again rather than reusing a dictionary result, then casts to the view.
            return (CNS_SETTINGS__CN_SETTINGS_VIEW)_cnSettingsSQLRepository.GetSettings();
        }
    }
}
