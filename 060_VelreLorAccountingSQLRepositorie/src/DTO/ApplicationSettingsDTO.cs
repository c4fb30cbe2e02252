/*
 * Wraps application settings as named groups. Each pair links a table name to a GuidRecord, and
 * each list DTO puts a service class key name in front of a list of those pairs.
 */
using System.Collections.Generic;
using Sage.SQL;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public class ApplicationSettingsKeyValuePair
    {
        private KeyValuePair<string, GuidRecord> _appSettingsPair;
        public ApplicationSettingsKeyValuePair(string tableName, GuidRecord guidRecord)
        {
            _appSettingsPair = new KeyValuePair<string, GuidRecord>(tableName, guidRecord);
        }

        public string tableName => _appSettingsPair.Key;

        public GuidRecord SQLGuidRecordClass => _appSettingsPair.Value;
    }

    public class ApplicationSettingsListDTO
    {
        /// <summary>
        /// The list is stored by reference and exposed as is, so callers can still add or remove
        /// pairs after construction even though neither property has a setter.
        /// </summary>
        private KeyValuePair<string, List<ApplicationSettingsKeyValuePair>> appSettingsDTO;
        public ApplicationSettingsListDTO(string serviceClassKeyName, List<ApplicationSettingsKeyValuePair> appSettingsList)
        {
            appSettingsDTO = new KeyValuePair<string, List<ApplicationSettingsKeyValuePair>>(serviceClassKeyName, appSettingsList);
        }
        public string AppSettingsServiceClassName => appSettingsDTO.Key;

        public List<ApplicationSettingsKeyValuePair> ApplicationSettingsList => appSettingsDTO.Value;

    }

}
