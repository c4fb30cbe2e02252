/*
 * Wraps one EQ repository and exposes its controls record two ways: cast to the EQ controls view,
 * or uncast in a one-entry dictionary. A null repository is refused at construction.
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
    /// Concrete class that manages all methods for the EQ application settings
    ///  stored in the SQL database
    /// </summary>
    public class EQApplicationSettingsSQLService : IEQApplicationSettingsSQLService
    {
        private readonly IEQSettingsSQLRepository _eqSettingsSQLRepository;

        public EQApplicationSettingsSQLService(IEQSettingsSQLRepository repository)
        {
            if (repository == null)
            {
                throw new ArgumentNullException(nameof(repository));
            }
           _eqSettingsSQLRepository = repository;
        }
        public Dictionary<string, GuidRecord> GetApplicationSettings()
        {
            // The key names the EQ controls table; the value is whatever the repository returns,
            // not cast.
            return new Dictionary<string, GuidRecord>
            {
                {"EQM_MASTER__EQ_CONTROLS", _eqSettingsSQLRepository.GetSettings()},
            };
        }

        public EQM_MASTER__EQ_CONTROLS_VIEW GetSettings()
        {
            // Each call fetches the record again and narrows it to the EQ controls view.
            return (EQM_MASTER__EQ_CONTROLS_VIEW)_eqSettingsSQLRepository.GetSettings();
        }
    }
}
