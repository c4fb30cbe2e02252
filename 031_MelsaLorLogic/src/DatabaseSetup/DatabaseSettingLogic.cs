/*
 * Drives setup of the system database and offers lookups over supported database types and
 * reference data. SetUpSystemDatabase requires system-admin permission, encrypts the connection
 * string and runs VerifyConnection. VerifyConnection rejects empty input, the current connection
 * and unsupported types, then tests the connection and checks for a license. The chosen database
 * is then provisioned without being recreated, and the setting is written to the system
 * configuration while the cached global setting is cleared. GetDBSettingInfo reads and decrypts
 * the stored setting, and static-data provisioning is handed to the job manager and tracked
 * through the global setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core;
using MelsaLor.Framework;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Logging;
using MelsaLor.Logic.Authorization;
using MelsaLor.Framework.Constants;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Job;
using MelsaLor.Core.Factories;
using MelsaLor.DataAdaptor;
using MelsaLor.SystemRepository;
using MelsaLor.Resource;

namespace MelsaLor.Logic.DatabaseSetup
{
    public class DatabaseSettingLogic : BusinessLogicBase, IDatabaseSettingLogic
    {
        /// <summary>
        /// Schedules the static-data provisioning job; set once in the constructor.
        /// </summary>
        private IJobManager _jobManager;

        /// <param name="extensibility">The extensibility handler (public property for sub-class)</param>
        public DatabaseSettingLogic(IExtensibilityFactory extensibility, IJobManager jobManager) : base(extensibility)
        {
            _jobManager = jobManager;
        }

        /// <summary>
        ///     Setup the system database for the system repository
        /// </summary>
        /// <returns>The connection status</returns>
        /// <param name="serverType">Server type to setup</param>
        public ConnectionStatus SetUpSystemDatabase(Guid serverType, string connectionString)
        {
            // Checked before anything else, so a caller without permission triggers no connection
            // test or provisioning.
            AuthorizationService.RequireSystemAdminPermission();
            var connectionStringEncrypt = connectionString.Encrypt(SystemConfiguration.PassPhrase);

            // Verify if the connection string is valid
            var verifyStatus = VerifyConnection(serverType, connectionStringEncrypt);
            // A failed verification becomes a model error with code 500 carrying the message
            // VerifyConnection chose, so the caller gets an exception rather than a status.
            if (verifyStatus.Status != ConnectDBStatus.Successfully)
            {
                var modelError = new ModelErrors();
                modelError.AddError(string.Empty, verifyStatus.ErrorMessage, 500);
                throw new TelteraModelException(modelError);
            }

            // Provisioning database
            if (verifyStatus.Status == ConnectDBStatus.Successfully)
            {
                var systemRepository = extensibility.GetSystemRepository(serverType);
                // A provisioning failure is logged and returned as an UnKnown status with the
                // exception message instead of being thrown, and the configuration is then not
                // written.
                try
                {
                    // #No Create: Don't recreate the database that user selected already
                    var result = systemRepository.Provision(connectionStringEncrypt, "", false);
                }
                catch(Exception ex)
                {
                    LogException(ex);
                    return new ConnectionStatus { Status = ConnectDBStatus.UnKnown, ErrorMessage = ex.Message };
                }                
                // Saves the connection string returned by the connection test, not the argument,
                // and only after provisioning succeeded.
                this.SaveConnectionStringToSystemConfiguration(serverType, verifyStatus.ConnectionString);
            }

            return verifyStatus;
        }

        public IList<DatabaseType> GetSupportedRepositoryType()
        {
            var supportedRepositories = this.extensibility.GetSupportedSystemRepository();
            // Projects each registered system repository into a DatabaseType, keeping the order of
            // the extensibility factory's list.
            var databases = supportedRepositories.Select(g => new DatabaseType { Id = g.DatabaseTypeId, Name = g.DatabaseTypeName, ShortName = g.ShortDbTypeName });
            return databases.ToList();
        }

        /// <summary>
        /// Verify the connection information
        /// </summary>
        /// <param name="serverType">Server type</param>
        /// <param name="connectionString">Connection string</param>
        /// <returns>Connection status</returns>
        public DBSetUpConnectionStatus VerifyConnection(Guid serverType, string connectionString)
        {

            // The string is encrypted with the system pass phrase before any check, and this
            // encrypted form is what gets tested and passed on to message loading.
            var connectionStringEncrypt = connectionString.Encrypt(SystemConfiguration.PassPhrase);
            var dbSetupStatus = new DBSetUpConnectionStatus();
            // Guid.Empty or an empty result returns the type-mismatch status with the generic
            // invalid-connection message, without calling LoadErrorMessage.
            if (serverType == Guid.Empty || string.IsNullOrEmpty(connectionStringEncrypt))
            {
                dbSetupStatus.Status = ConnectDBStatus.DatabaseMisMatchWithDatabaseTypeId;
                dbSetupStatus.ErrorMessage = Messages.InvalidConnectionString;
                return dbSetupStatus;
            }

            // Do not allow to choose the current connection
            if (connectionStringEncrypt == connectionString)
            {
                var currentConnectionString = GetDBSettingInfo().ConnectionString;
                if (currentConnectionString == connectionString)
                {
                    dbSetupStatus.Status = ConnectDBStatus.TheSameAsCurrentDb;
                    dbSetupStatus.ErrorMessage = Messages.InvalidConnectionString;
                    return dbSetupStatus;
                }
            }

            //use to provision system db
            var systemRepository = extensibility.GetSystemRepository(serverType);
            // A null repository means the type id is not a supported system database.
            if (systemRepository == null)
            {
                dbSetupStatus.Status = ConnectDBStatus.UnSupportedDB;
                dbSetupStatus.ErrorMessage = Messages.NotSupportedDatabase;
                return dbSetupStatus;
            }
            var connectionStatus = systemRepository.TestConnection(serverType, connectionStringEncrypt);
            // Only failed tests get their message rewritten by LoadErrorMessage; on success the
            // repository's own ErrorMessage is copied through unchanged.
            if (connectionStatus.Status != ConnectDBStatus.Successfully)
            {
                DatabaseMessageUtils.LoadErrorMessage(connectionStatus, this.extensibility, serverType, connectionStringEncrypt);
            }

            dbSetupStatus.Status = connectionStatus.Status;
            dbSetupStatus.ErrorMessage = connectionStatus.ErrorMessage;
            dbSetupStatus.ConnectionString = connectionStatus.ConnectionString;

            // Get the license status from the license
            try
            {
                // HasValidLicense stays false unless a license object comes back. A failure while
                // reading it is only logged, and only when a log manager exists, so the connection
                // result is not affected.
                var license = systemRepository.GetLicenseSetting();
                if (license != null)
                {
                    dbSetupStatus.HasValidLicense = true;
                }

            }
            catch (Exception ex)
            {
                var logManager = this.extensibility.GetDefaultLogManager();
                if (logManager != null)
                {
                    var log = logManager.GetLogger(this.GetType());
                    log.Error("GetLicenseSetting", ex);
                }
            }

            return dbSetupStatus;
        }

        public bool CheckDifferentSetupDatabase(Guid serverType, string connectionString)
        {
            // Returns true only for the same server type when the stored decrypted connection
            // string equals the trimmed, decrypted argument. Through GetDBSettingInfo this also
            // requires system-admin permission.
            var dbSetup = GetDBSettingInfo();
            if (dbSetup.ServerTypeId == serverType)
            {
                if (dbSetup.ConnectionString.Equals(connectionString.Trim().Decrypt(SystemConfiguration.PassPhrase)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///     Get the current database information from the system configuration
        /// </summary>
        /// <returns>DBSetupInfo</returns>
        public DBSetupInfo GetDBSettingInfo()
        {
            AuthorizationService.RequireSystemAdminPermission();
            var connectionString = SystemConfiguration.Instance.DatabaseSetupInfo.ConnectionString;
            var serverTypeId = SystemConfiguration.Instance.DatabaseSetupInfo.ServerTypeId;
            var serverTypeName = string.Empty;

            // With no configured server type the name stays empty, while an id not among the
            // supported repositories gives a null name.
            if (serverTypeId != Guid.Empty)
            {
                var databaseTypes = this.GetSupportedRepositoryType();
                serverTypeName = databaseTypes.Where(db => db.Id == serverTypeId).Select(x => x.Name).FirstOrDefault();
            }

            // The configured connection string is decrypted with the pass phrase before it is
            // returned.
            var dbSource = new DBSetupInfo
            {
                ConnectionString = connectionString.Decrypt(SystemConfiguration.PassPhrase),
                ServerTypeId = serverTypeId,
                ServerTypeName = serverTypeName
            };

            return dbSource;
        }

        /// <summary>
        ///     Select supported data source types
        ///     Get data source types in DataSources
        /// </summary>
        /// <returns>
        ///     The data source types if any. Otherwise, display nothing
        /// </returns>
        public virtual List<QuerySourceType> GetSupportedDataSourceTypes()
        {
            var adaptors = this.extensibility.GetSupportedAdaptors();
            var sourceTypes = new List<QuerySourceType>();
            // Each adaptor is resolved by its type id and adds its data-source types in list
            // order. Grouping by Key then keeps the first entry reported for each key, e.g. keys
            // A,B from one adaptor and B,C from the next give A,B,C.
            foreach (var adaptor in adaptors)
            {
                var adaptorImpl = this.extensibility.GetDataSourceAdaptor(adaptor.DatabaseTypeId);
                sourceTypes.AddRange(adaptorImpl.GetSupportedDataSourceType());
            }

            // just group the results by key to avoid duplicate keys
            return sourceTypes.GroupBy(x => x.Key).Select(g => g.First()).ToList();
        }

        /// <summary>
        /// Schedule the provisioning of the static data
        /// </summary>
        public ProvisionStaticDataStatus ProvisionStaticData()
        {
            AuthorizationService.RequireSystemAdminPermission();
            var systemRepository = extensibility.GetSystemRepository();
            // The job is scheduled only when provisioning has not started or last ended in error;
            // SubmitSuccess is returned in every case, including when nothing is scheduled.
            var status = GlobalSetting.ProvisionStaticDataStatus;
            if (status == ProvisionStaticDataStatus.NotAction || status == ProvisionStaticDataStatus.Error)
                _jobManager.ProvisionStaticDataScheduler();
            return ProvisionStaticDataStatus.SubmitSuccess;
        }

        /// <summary>
        /// Get provision static data status
        /// </summary>
        public ProvisionStaticDataStatus GetProvisionStaticDataStatus()
        {
            // Unlike ProvisionStaticData, this read makes no permission check.
            return GlobalSetting.ProvisionStaticDataStatus;
        }

        public List<City> GetCitiesInfo(List<string> searchKey, List<string> searchValue)
        {
            var validKey = new List<string>() { "CITY", "ASCII_CITY", "STATE", "STATE_CODE", "COUNTY", "COUNTY_CODE", "TIME_ZONE", "DST", "LATITUDE", "LONGITUDE", "POPULATION", "DENSITY", "RANK", "COMPLETE_RANK", "MSA", "PMSA", "ZIPS", "AREA_CODES", "ALIASES", "MULTI_COUNTY" };
            // Keys are matched case-insensitively against the allowed column names but keep their
            // original casing, e.g. ["city", "foo"] becomes ["city"]; searchValue is passed on
            // without filtering.
            searchKey = searchKey.Where(s => validKey.Contains(s.ToUpper())).ToList();
            // With no allowed key left, the repository is not queried and an empty list is
            // returned.
            if (!searchKey.Any())
            {
                return new List<City>();
            }

            return Repository.GetCitiesInfo(searchKey, searchValue);
        }

        public List<PostCode> GetPostalCodeInfo(List<string> searchKey, List<string> searchValue)
        {
            var validKey = new List<string>() { "ZIP", "TYPE", "DECOMMISSIONED", "PRIMARY_CITY", "LATITUDE", "LONGITUDE" };
            // Same filtering as for cities against the postal-code column names, e.g. ["zip",
            // "city"] leaves ["zip"]; if none remain, an empty list is returned.
            searchKey = searchKey.Where(s => validKey.Contains(s.ToUpper())).ToList();
            if (!searchKey.Any())
            {
                return new List<PostCode>();
            }
            return Repository.GetPostalCodeInfo(searchKey, searchValue);
        }

        public List<CountryCode> GetCountryCodes()
        {
            return Repository.GetCountryCodes();
        }

        /// <summary>
        /// Write the database setup information to the system configuration
        /// </summary>
        /// <param name="serverType">Selected server Type</param>
        /// <param name="connectionString">Currect connection string</param>
        private void SaveConnectionStringToSystemConfiguration(Guid serverType, string connectionString)
        {
            var supportedRepositories = this.GetSupportedRepositoryType();
            // The display name comes from the supported repositories, so a type id not among them
            // is stored with a null name.
            var name = supportedRepositories.Where(g => g.Id.Equals(serverType)).Select(g => g.Name).FirstOrDefault();

            var dbSetupInfo = new DBSetupInfo
            {
                ConnectionString = connectionString,
                ServerTypeId = serverType,
                ServerTypeName = name
            };
            SystemConfiguration.WriteDatabaseConfiguration(dbSetupInfo);
            AppCache.Instance.RemoveGlobalSetting(); //So next time get new global setting            
        }

    }
}
