/*
 * Reads the BL settings and BL print-time settings through two repositories and hands them out
 * either as typed view records or together in a dictionary keyed by table name. The constructor
 * refuses null for either repository. Each getter goes straight to its repository with no caching,
 * so every call fetches again.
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
    /// Concrete class that manages all methods for the BL application settings
    ///  stored in the SQL database
    /// </summary>
    public class BLApplicationSettingsSQLService : IBLApplicationSettingsSQLService
    {
        private readonly IBLSettingsSQLRepository _blSettingsSQLRepository;
        private readonly IBLPrintSettingsSQLRepository _blPrintSettingsSQLRepository;

        /// <summary>
        /// The print repository is taken as its concrete class and kept in the interface-typed
        /// field; either argument being null throws ArgumentNullException before any field is set.
        /// </summary>
        public BLApplicationSettingsSQLService(IBLSettingsSQLRepository blSettingsSQLRepository, BLPrintSettingsSQLRepository blPrintSettingsSQLRepository)
        {
            if (blSettingsSQLRepository == null)
            {
                throw new ArgumentNullException(nameof(blSettingsSQLRepository));
            }
            if (blPrintSettingsSQLRepository == null)
            {
                throw new ArgumentNullException(nameof(blPrintSettingsSQLRepository));
            }
            _blSettingsSQLRepository = blSettingsSQLRepository;
            _blPrintSettingsSQLRepository = blPrintSettingsSQLRepository;
        }

        public BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW GetBLPrintTimeSettings()
        {
            // Narrows the record from the print repository to its view type with an explicit cast.
            return (BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW)_blPrintSettingsSQLRepository.GetSettings();
        }

        public BLM_MASTER__BL_SETTINGS_VIEW GetSettings()
        {
            return (BLM_MASTER__BL_SETTINGS_VIEW)_blSettingsSQLRepository.GetSettings();
        }

        public Dictionary<string, GuidRecord> GetApplicationSettings()
        {
            // Both repositories are called in the listed order, print time first, and their
            // records go in uncast; the keys drop the _VIEW suffix of the typed getters' return
            // types.
            return new Dictionary<string, GuidRecord>
            {
                {"BLM_MASTER__BL_PRINT_TIME_SETTINGS",  _blPrintSettingsSQLRepository.GetSettings()},
                {"BLM_MASTER__BL_SETTINGS",  _blSettingsSQLRepository.GetSettings()},
            };
        }
    }
}
