/*
 * Extension methods on the SQL server wrapper that find the product's configuration, company and
 * session-storage databases, and that create, upgrade, check and query them. Connections come from
 * GetServer, which writes a per-server connection settings file the first time it is used. Most
 * queries then go through GetConfigurationDatabase and a retrying transaction around a stored
 * procedure or scalar function. Creating or upgrading a database merges embedded upgrade script
 * sets below a version cap, runs custom SQL folders before and after them, and warns about
 * unencrypted objects. Upgrades record a backup path in the RestorationBackup extended property,
 * so a later run restores that backup first if an earlier run did not finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using Sage.Diagnostics;
using Sage.Environment;
using Sage.ExtensionMethods;
using Sage.GlobalSettings;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Mutex = System.Threading.Mutex;
using Sage.SQL.Exceptions;
using Sage.Threading.Tasks;
using Sage.Reporting;
using Sage.ApplicationTelemetry;
using Sage.BISQL.Entities;
using Sage.BISQL.SecuredAccounts;
using System.Security.AccessControl;
using System.Security.Cryptography;

namespace Sage.BISQL
{
    public static class Server_Extensions
    {
        /// <summary>
        /// This value is read once, when the class is first initialized, so later changes to the
        /// process's current directory do not show up in this field.
        /// </summary>
        public static string CurrentDirectory = System.Environment.CurrentDirectory;

        /// <summary>
        /// This is the fixed name of the shared configuration database. It also forms the named
        /// mutex key and the backup file prefix in the configuration create and upgrade paths, so
        /// renaming it changes which processes wait for each other.
        /// </summary>
        public const string ConfigurationDatabaseName = "PelraRoGlobalConfiguration";
        public const string TelteraDatabaseName = "Teltera";
        public const string ASPSessionStorageDatabaseName = "ASPState";
        public const string CompanyProperty_IsReadyForTelteraSync = "ReadyForTelteraSync";

        /// <summary>
        /// This is a shortcut for Windows authentication with empty credentials and English
        /// language. See the five-argument overload for the settings file it may create.
        /// </summary>
        public static Server GetServer(this string instanceName)
        {
            return GetServer(instanceName, Server.Authentication.Windows, string.Empty, string.Empty, Server.Language.English);
        }

        /// <summary>
        /// Changes a SQL login's password through a stored procedure in the configuration database.
        /// When the procedure returns -1, it also stores the new password, which
        /// GetConnectionStringForDesktopSQLReports and GetEncryptedPasswordForUser later read back.
        /// </summary>
        public static void ResetPassword(string userName, string password, string oldPassword)
        {
            // Only a caller whose assembly has the same public key as this assembly gets past this
            // check. Any other caller gets InvalidOperationException before any server is touched.
            // The same check guards the other two credential methods below.
            if (!Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual(Assembly.GetCallingAssembly().GetName().GetPublicKey()))
            {
                throw new InvalidOperationException("Sage Internal Use Only");
            }

            // Return if the PelraRo instance is unavailble
            string? ixvafenCREInstanceName = GetIxvafenCREInstanceName();
            // If no instance name resolves, nothing is reset and nothing is stored.
            // GetIxvafenCREInstanceName throws if its instance file is missing, so an exception
            // can also leave this method.
            if (string.IsNullOrEmpty(ixvafenCREInstanceName))
            {
                return;
            }

            // The reset runs under a fixed SQL login. Because the password argument is not empty,
            // GetServer picks SQL authentication.
            using (Server server = GetServer(ixvafenCREInstanceName, "Sage≡SecuredResetter", "<SECURED_RESETTER_PASSWORD>"))
            {
                using (Database configurationDatabase = Server_Extensions.GetConfigurationDatabase(server))
                {
                    using (Connection configurationConnection = configurationDatabase.CreateConnection())
                    {
                        using (Transaction transaction = configurationConnection.BeginTransaction())
                        {
                            using (Command command = transaction.CreateCommand())
                            {
                                // The user name is lowered both for the procedure and for the
                                // stored key, so 'Admin' and 'admin' share one credential entry.
                                command.SetParameter("userName", userName.ToLower());
                                command.SetParameter("password", password);
                                command.SetParameter("oldPassword", oldPassword);
                                // Only a result of -1 stores the password. Any other result leaves
                                // the stored credential as it was, but the transaction is still
                                // committed.
                                if (command.ExecuteStoredProcedure_NoResultSet("[Security].[ResetPassword]") == -1)
                                {
                                    // The directory is a fixed subfolder of the machine-wide
                                    // common application data folder, created if it is missing.
                                    // Both retrieval methods build the same path.
                                    string accessFileDir = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData, System.Environment.SpecialFolderOption.Create), "Sage");

                                    // The key is 'SQLLoginCredentials¦' plus the lowered user
                                    // name, scoped by instance name and saved with the CurrentUser
                                    // protection scope. A lookup must use the same instance, key,
                                    // folder and scope to find it. For user 'Admin' the key is
                                    // 'SQLLoginCredentials¦admin'.
                                    SecuredAccountData.StoreSecuredValue_AnyDir(ixvafenCREInstanceName, $"SQLLoginCredentials¦{userName.ToLower()}", password, accessFileDir, DataProtectionScope.CurrentUser);
                                }
                            }
                            // The commit comes after the credential is stored. If storing throws,
                            // the using block disposes the transaction without reaching this
                            // commit.
                            transaction.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a connection string for the user from the password that ResetPassword stored. A
        /// non-empty stored password gives SQL authentication; otherwise GetServer falls back to
        /// Windows authentication.
        /// </summary>
        public static string GetConnectionStringForDesktopSQLReports(string userName)
        {
            if (!Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual(Assembly.GetCallingAssembly().GetName().GetPublicKey()))
            {
                throw new InvalidOperationException("Sage Internal Use Only");
            }

            // Unlike ResetPassword, this method does not check for an empty instance name and
            // passes it on as it is. A missing instance file still throws FileNotFoundException.
            string? ixvafenCREInstanceName = GetIxvafenCREInstanceName();
            string accessFileDir = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData, System.Environment.SpecialFolderOption.Create), "Sage");
            string? sqlLoginPassword = SecuredAccountData.RetrieveSecuredValue_AnyDir(ixvafenCREInstanceName, $"SQLLoginCredentials¦{userName.ToLower()}", accessFileDir, DataProtectionScope.CurrentUser);

            // The server object is disposed on return and only its connection string is kept.
            // GetServer may still create the connection settings file along the way.
            using (Server configurationServer = GetServer(ixvafenCREInstanceName, userName.ToLower(), sqlLoginPassword))
            {
                return configurationServer.Csb.ConnectionString;
            }
        }

        /// <summary>
        /// Returns the stored password for the user, encrypted again with fixed password and salt
        /// arguments. It uses the same lookup key and folder as
        /// GetConnectionStringForDesktopSQLReports, so every call for the same stored password uses
        /// the same key material.
        /// </summary>
        public static string GetEncryptedPasswordForUser(string userName)
        {
            if (!Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual(Assembly.GetCallingAssembly().GetName().GetPublicKey()))
            {
                throw new InvalidOperationException("Sage Internal Use Only");
            }

            string? ixvafenCREInstanceName = GetIxvafenCREInstanceName();
            string accessFileDir = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData, System.Environment.SpecialFolderOption.Create), "Sage");
            string password = SecuredAccountData.RetrieveSecuredValue_AnyDir(ixvafenCREInstanceName, $"SQLLoginCredentials¦{userName.ToLower()}", accessFileDir, DataProtectionScope.CurrentUser);

            return password.Encrypt("<ENCRYPTION_PASSWORD>", "<ENCRYPTION_SALT>");
        }

        /// <summary>
        /// Returns true only when the database's OnDemandComplete extended property equals 'true',
        /// ignoring case. For example 'TRUE' gives true, while a missing property, '1' or 'yes'
        /// give false.
        /// </summary>
        public static bool IsOnDemandComplete(this Server server, string databaseName)
        {
            bool result = false;

            using (Database configurationDatabase = server.GetDatabase(databaseName))
            {
                string isCompleteValue = configurationDatabase.GetExtendedProperty_String("OnDemandComplete");

                if (!string.IsNullOrEmpty(isCompleteValue))
                {
                    if (isCompleteValue.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A database's extended property read as a boolean; a missing, empty or unparsable value gives the default.
        /// </summary>
        public static bool GetDatabaseExtendedPropertyBool(this Server server, string databaseName, string propertyName, bool defaultValue)
        {
            using (Database database = server.GetDatabase(databaseName))
            {
                // bool.TryParse accepts 'true' or 'false' in any case, with surrounding
                // whitespace. For example ' False ' gives false, while '1' does not parse and
                // returns defaultValue.
                return bool.TryParse(database.GetExtendedProperty_String(propertyName), out bool value) ? value : defaultValue;
            }
        }

        /// <summary>
        /// Asks the configuration database's replicator function about the named database. Any
        /// failure is logged and reported as false, so a caller cannot tell 'not replicated' from
        /// 'could not ask'.
        /// </summary>
        public static bool IsDatabaseFullyReplicated(this Server server, string databaseName)
        {
            bool isFullyReplicated = false;

            try
            {
                using (Database configurationDatabase = GetConfigurationDatabase(server))
                {
                    using (Connection configurationConnection = configurationDatabase.CreateConnection())
                    {
                        using (Command command = configurationConnection.CreateCommand())
                        {
                            command.SetParameter("DatabaseName", databaseName);
                            // The scalar result is unboxed straight to bool. A result that is not
                            // a boolean throws, and the catch below turns that into false.
                            isFullyReplicated = (bool)command.ExecuteScalar("SELECT [Replicator].[IsDatabaseFullyReplicated](@DatabaseName);");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Sage.Diagnostics.Log.Exception(ex);
            }

            return isFullyReplicated;
        }

        /// <summary>
        /// Works like IsDatabaseFullyReplicated but calls a different function. Errors are likewise
        /// logged and turned into false.
        /// </summary>
        public static bool IsReplicatorChangeScanning(this Server server, string databaseName)
        {
            bool isChangeScanning = false;

            try
            {
                using (Database configurationDatabase = GetConfigurationDatabase(server))
                {
                    using (Connection configurationConnection = configurationDatabase.CreateConnection())
                    {
                        using (Command command = configurationConnection.CreateCommand())
                        {
                            command.SetParameter("DatabaseName", databaseName);
                            isChangeScanning = (bool)command.ExecuteScalar("SELECT [Replicator].[IsReplicatorChangeScanning](@DatabaseName);");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Sage.Diagnostics.Log.Exception(ex);
            }

            return isChangeScanning;
        }

        public static bool IsReadyForLiveDataManipulation(this Server server, string databaseName)
        {
            // Because && short-circuits, the change-scanning query runs only when replication is
            // complete. Each check opens its own connection, so the two answers come from separate
            // moments.
            return (server.IsDatabaseFullyReplicated(databaseName) && server.IsReplicatorChangeScanning(databaseName));
        }

        /// <summary>
        /// This needs only the full-replication check, which is a weaker condition than
        /// IsReadyForLiveDataManipulation.
        /// </summary>
        public static bool IsReadyForStaticDataObservation(this Server server, string databaseName)
        {
            return server.IsDatabaseFullyReplicated(databaseName);
        }

        /// <summary>
        /// Looks up the data folder mapped to a SQL database name through a configuration database
        /// function. Unlike the replication checks, nothing is caught here, so connection or query
        /// failures reach the caller.
        /// </summary>
        public static string? GetPervasiveDataFolderForDatabaseName(this Server server, string databaseName)
        {
            using (Database configurationDatabase = GetConfigurationDatabase(server))
            {
                using (Connection configurationConnection = configurationDatabase.CreateConnection())
                {
                    using (Command command = configurationConnection.CreateCommand())
                    {
                        command.SetParameter("DatabaseName", databaseName);
                        return (string?)command.ExecuteScalar("SELECT [Replicator].[GetPervasiveDataFolderForSQLDatabase](@DatabaseName);");
                    }
                }
            }
        }

        /// <summary>
        /// Passes the login through the configuration database's ResolvedLogin function and returns
        /// the result cast to string. Failures reach the caller.
        /// </summary>
        public static string ResolvedLogin(this Server server, string login)
        {
            using (Database configurationDatabase = GetConfigurationDatabase(server))
            {
                using (Connection configurationConnection = configurationDatabase.CreateConnection())
                {
                    using (Command command = configurationConnection.CreateCommand())
                    {
                        command.SetParameter("login", login);
                        return (string)command.ExecuteScalar("SELECT [Security].[ResolvedLogin](@login);");
                    }
                }
            }
        }

        /// <summary>
        /// This is the path of the text file that names the instance. It sits in the same
        /// ACCOUNTING\MISC folder as the connection settings files from
        /// GetConnectionSettingsOverrideFileName.
        /// </summary>
        public static string GetIxvafenCREInstanceFileName()
        {
            return Path.Combine(IxvafenCRE.ApplicationDataDirectory, "ACCOUNTING", "MISC", "ReplicatorInstanceName.txt");
        }

        /// <summary>
        /// Gets the instance name from an optional setting and from the instance file. The file
        /// must exist even when the setting is given, or FileNotFoundException is thrown. A
        /// non-empty trimmed file text replaces the setting: setting 'A' with file ' B ' gives 'B',
        /// and setting 'A' with a blank file gives 'A'. With neither, the result is an empty
        /// string, never null.
        /// </summary>
        public static string? GetIxvafenCREInstanceName()
        {
            string ixvafenCREInstanceName = string.Empty;

            // Test override
            string testInstanceNameOverride = Shared.GetSetting("IxvafenCREInstanceNameOverride");
            if (!string.IsNullOrEmpty(testInstanceNameOverride))
            {
                ixvafenCREInstanceName = testInstanceNameOverride;
            }

            string ixvafenCREInstanceNameFileName = GetIxvafenCREInstanceFileName();
            if (File.Exists(ixvafenCREInstanceNameFileName))
            {
                // Trim removes surrounding whitespace and line breaks, so a file that ends in a
                // newline still gives the bare name.
                string replicatorInstanceName = (File.ReadAllText(ixvafenCREInstanceNameFileName)).Trim();
                if (!string.IsNullOrEmpty(replicatorInstanceName))
                {
                    ixvafenCREInstanceName = replicatorInstanceName;
                }
            }
            else
            {
                throw new FileNotFoundException(string.Format("Unable to find file: {0}", ixvafenCREInstanceNameFileName));
            }

            return ixvafenCREInstanceName;
        }

        /// <summary>
        /// Picks SQL authentication when a password is given and Windows authentication otherwise;
        /// the user name is passed on in both cases. For example, an empty password with user 'bob'
        /// still gives Windows authentication.
        /// </summary>
        public static Server GetServer(this string instanceName, string userName, string password)
        {
            Server.Authentication authentication = Server.Authentication.Windows;
            if (!string.IsNullOrEmpty(password))
            {
                authentication = Server.Authentication.Sql;
            }
            return GetServer(instanceName, authentication, userName, password, Server.Language.English);
        }

        /// <summary>
        /// Builds the returned server in two steps. First, a throwaway probe with no connection
        /// settings gives the file name for this server and instance. Then the settings read from
        /// that file configure the real instance. The probe is disposed when its using block ends,
        /// but the returned server is not, so the caller owns it and must dispose it.
        /// </summary>
        public static Server GetServer(this string instanceName, Server.Authentication authentication, string userName, string password, Server.Language language)
        {
            using (Server probe = new Server(instanceName, authentication, userName, password, language, null))
            {
                string accessFilePath = GetConnectionSettingsOverrideFileName(probe);
                // The first use for a server and instance creates the file with default settings.
                // Later calls read whatever the file holds, so editing it changes every connection
                // made through this method.
                if (!File.Exists(accessFilePath))
                {
                    // The new file gives Everyone read access and gives Administrators and
                    // LocalSystem full control. These rules are set at creation, so the file never
                    // exists without them.
                    FileSecurity fileSecurity = new FileSecurity();
                    SecurityIdentifier usersIdentity = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                    SecurityIdentifier administratorsIdentity = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
                    SecurityIdentifier systemIdentity = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
                    FileSystemAccessRule BISQLUsersAccessRule = new FileSystemAccessRule(usersIdentity, FileSystemRights.Read, AccessControlType.Allow);
                    FileSystemAccessRule administratorsAccessRule = new FileSystemAccessRule(administratorsIdentity, FileSystemRights.FullControl, AccessControlType.Allow);
                    FileSystemAccessRule systemAccessRule = new FileSystemAccessRule(systemIdentity, FileSystemRights.FullControl, AccessControlType.Allow);
                    fileSecurity.AddAccessRule(BISQLUsersAccessRule);
                    fileSecurity.AddAccessRule(administratorsAccessRule);
                    fileSecurity.AddAccessRule(systemAccessRule);
                    // File.Create only makes the empty file with its security and closes it right
                    // away. The write on the next line fills it.
                    File.Create(accessFilePath, 4096, FileOptions.None, fileSecurity).Dispose();
                    File.WriteAllText(accessFilePath, ConnectionSettings.Serialize(new ConnectionSettings()));
                }

                // The settings are read from disk again on every call, not cached.
                ConnectionSettings connectionSettings = ConnectionSettings.Deserialize(File.ReadAllText(accessFilePath));

                Server productInstance = new Server(instanceName, authentication, userName, password, language, connectionSettings);
                // Telemetry is initialized for each newly built server, with false as the second
                // argument.
                AppTel.Initialize(productInstance, false);

                return productInstance;
            }
        }

        /// <summary>
        /// Rejects a server older than the minimum supported version, then one whose default
        /// collation is not SQL_Latin1_General_CP1_CS_AS. The version check runs first, so a server
        /// that fails both reports only the version.
        /// </summary>
        public static void Verify(this Server server, string productName)
        {
            if (server.GetVersion() < Server.Version.MinimumSQLServer)
            {
                throw new InvalidOperationException(string.Format("{0} requires {1} or greater.\r\n\r\n{2} is preferred.",
                                                                productName,
                                                                Server.Version.GetDescription(Server.Version.MinimumSQLServer),
                                                                Server.Version.GetDescription(Server.Version.PreferredSQLServer)));
            }

            if (server.GetCollation() != Server.Collation.SQL_Latin1_General_CP1_CS_AS)
            {
                throw new InvalidOperationException(string.Format("{0} requires that the SQL Server default server collation be SQL_Latin1_General_CP1_CS_AS.", productName));
            }
        }

        /// <summary>
        /// Creates the Windows login only if it is missing, but always adds it to sysadmin. Calling
        /// this for an existing login therefore still grants the role.
        /// </summary>
        public static void CreateSpecifiedSysAdminLogin(this Server server, string loginName)
        {
            if (!server.HasLogin(loginName))
            {
                server.CreateLogin(loginName, Server.Authentication.Windows);
            }

            server.AddLoginToSysAdminRole(loginName);
        }

        /// <summary>
        /// Runs the caller's action and then commits, inside the retrying transaction helper with
        /// the arguments 3 and 1000. The action must not commit on its own, and each run of the
        /// lambda runs the action again. Only the concrete Server type is accepted; any other
        /// IServer throws.
        /// </summary>
        public static void UsingWithDeadLockRetryTransaction(this IServer server, string databaseName, Action<Transaction> method)
        {
            if (!(server is Server sqlServer))
            {
                throw new InvalidOperationException("Database connection could not be established.");
            }

            using (Database database = sqlServer.GetDatabase(databaseName))
            {
                using (Connection connection = database.CreateConnection())
                {
                    connection.WithDeadLockRetryTransaction(transaction =>
                    {
                        method(transaction);
                        transaction.Commit();
                    }, 3, 1000);
                }
            }
        }

        /// <summary>
        /// Creates the configuration database, capped at the current VersionMarker version.
        /// </summary>
        public static Database CreateConfigurationDatabase(this Server server, string? masterEncryptionKey = null, ProgressControl? progressController = null)
        {
            return CreateConfigurationDatabase(server, VersionMarker.DatabaseVersion, masterEncryptionKey, progressController);
        }

        /// <summary>
        /// Creates the configuration database and brings it up to just below maxVersion. A named
        /// system mutex, keyed by data source and database name, makes this method and the Server
        /// overload of UpgradeConfigurationDatabase wait for each other across processes. WaitOne
        /// is called with no timeout.
        /// </summary>
        public static Database CreateConfigurationDatabase(this Server server, Database.Version maxVersion, string? masterEncryptionKey = null, ProgressControl? progressController = null)
        {
            using (var mutex = new Mutex(false, $"{server.DataSource}¦{ConfigurationDatabaseName}".FileSystemClean()))
            {
                try
                {
                    mutex.WaitOne();

                    // The order matters. Simple recovery mode is set before the upgrade scripts
                    // run, and the unencrypted-object check comes after them so it sees the final
                    // objects. The private Database overload of UpgradeConfigurationDatabase is
                    // used here; it takes no backup and does not take the mutex again.
                    using (Database configurationDatabase = server.CreateUpgradableDatabase(ConfigurationDatabaseName, masterEncryptionKey, progressController))
                    {
                        configurationDatabase.SetRecoveryMode(Database.RecoveryMode.Simple, progressController);
                        Server_Extensions.UpgradeConfigurationDatabase(configurationDatabase, maxVersion, progressController);
                        CheckForUnencryptedDatabaseObjects(configurationDatabase, progressController);

                        // This runs after every successful create, once the scripts are done. Any
                        // failure in it is only logged.
                        DeleteSecuredFilesForHangFire();

                        return configurationDatabase;
                    }
                }
                finally
                {
                    // The mutex is released in finally, so a create that throws does not leave
                    // other processes waiting on it.
                    mutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Drops any existing configuration database, along with its data, and then creates a new
        /// one. The drop happens before CreateConfigurationDatabase takes its mutex.
        /// </summary>
        public static Database CreateOrRecreateConfigurationDatabase(this Server server, string? masterEncryptionKey = null, ProgressControl? progressController = null)
        {
            if (server.DoesDatabaseExist(ConfigurationDatabaseName))
            {
                server.DropDatabase(ConfigurationDatabaseName);
            }

            return CreateConfigurationDatabase(server, masterEncryptionKey, progressController);
        }

        /// <summary>
        /// Deletes two fixed settings files under the common application data folder. Each delete
        /// has its own try block, so if the first fails it is logged and the second is still
        /// attempted. Nothing is thrown to the caller.
        /// </summary>
        private static void DeleteSecuredFilesForHangFire()
        {
            // Need to delete HangFire files because the database will be recreated (i.e. HangFire super-user password will no
            // longer be valid). HangFire background jobs will start executing as soon as the HangFire Window Service starts,
            // so must delete them BEFORE the HangFire Service starts.

            try
            {
                // The long hexadecimal file name is used exactly as written; the code only checks
                // whether the file exists.
                string userHashFileName_OLD = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData, System.Environment.SpecialFolderOption.Create), "Sage", "VelreLor.WorkerEngine", "Settings", "NT AUTHORITY⍀SYSTEM", "6EAB288AAA7FC00DBFB9C56442D9F8430FCBD5BDFB7FE5364BEA9C60C0D083331E2633079111800163587C8F565FD50158474E9F301F74EAC30580F223C46ED4");
                if (File.Exists(userHashFileName_OLD))
                {
                    File.Delete(userHashFileName_OLD);
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }

            try
            {
                string userHashFileName_NEW = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData, System.Environment.SpecialFolderOption.Create), "Sage", "VelreLor.WorkerEngine", "Settings", "NT AUTHORITY⍀SYSTEM", "D541AC14A28E04E60E8CF3D7C47309F9D7DEB89660D1440EC6DF9A598233D2AA7B6B451B4FDB59BA3DFC01351171F164BEF21174472EFF22260529DBAA359EB3");
                if (File.Exists(userHashFileName_NEW))
                {
                    File.Delete(userHashFileName_NEW);
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        public static Database GetConfigurationDatabase(this Server server)
        {
            return server.GetDatabase(ConfigurationDatabaseName);
        }

        /// <summary>
        /// Returns the constant whatever server is passed. The parameter is there only to allow
        /// extension-method syntax.
        /// </summary>
        public static string GetConfigurationDatabaseName(this Server server)
        {
            return ConfigurationDatabaseName;
        }

        /// <summary>
        /// Tells whether UpgradeConfigurationDatabase should run. It returns true when a
        /// RestorationBackup property shows an unfinished upgrade, or when the highest script
        /// version below the current cap differs from the database's version. Any exception is
        /// logged and also gives true.
        /// </summary>
        public static bool RequireUpgradeConfigurationDatabase(this Server server)
        {
            try
            {
                using (Database configurationDatabase = GetConfigurationDatabase(server))
                {
                    if (!string.IsNullOrEmpty(configurationDatabase.GetExtendedProperty_String("RestorationBackup")))
                    {
                        return true;
                    }
                    else
                    {
                        // The script dictionary is sorted by version, so LastOrDefault gives the
                        // highest script key. With scripts 1.0 and 1.2 and a database at 1.0, this
                        // returns true.
                        if (GetConfigurationDatabaseScripts(VersionMarker.DatabaseVersion).LastOrDefault().Key != configurationDatabase.GetVersion())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                return true;
            }
        }

        /// <summary>
        /// Passes a null cap, which makes the inner call use the Database overload that applies the
        /// current VersionMarker version.
        /// </summary>
        public static Database.Version UpgradeConfigurationDatabase(this Server server, ProgressControl? progressController = null)
        {
            return Server_Extensions.UpgradeConfigurationDatabase(server, null, progressController);
        }

        /// <summary>
        /// Upgrades the configuration database under the same named mutex as
        /// CreateConfigurationDatabase. A backup is taken, and its path saved in the
        /// RestorationBackup extended property, before any script runs. The property is removed
        /// only after success, so if the process stops mid-upgrade, the next call restores that
        /// backup before starting again.
        /// </summary>
        public static Database.Version UpgradeConfigurationDatabase(this Server server, Database.Version maxVersion, ProgressControl? progressController = null)
        {
            using (var mutex = new Mutex(false, $"{server.DataSource}¦{ConfigurationDatabaseName}".FileSystemClean()))
            {
                try
                {
                    mutex.WaitOne();

                    String backupFilePath = String.Empty;
                    try
                    {
                        // If there was an unexpected failure previously then we restore the backed up configuration database
                        using (Database configurationDatabase = GetConfigurationDatabase(server))
                        {
                            // A non-empty value means an earlier run never reached the clean-up
                            // step. The restore replaces the current, possibly half-upgraded,
                            // database with the saved copy.
                            String restorationBackup = configurationDatabase.GetExtendedProperty_String("RestorationBackup");
                            if (!String.IsNullOrEmpty(restorationBackup))
                            {
                                String dataFileDirectory = server.DetermineDefaultDataFileLocation();
                                String logFileDirectory = server.DetermineDefaultLogFileLocation();
                                server.RestoreDatabase(restorationBackup, configurationDatabase.Name, dataFileDirectory, logFileDirectory, true, true, true);
                            }
                        }

                        // A new handle is opened because the restore above may have replaced the
                        // database that the first handle pointed to.
                        using (Database configurationDatabase = GetConfigurationDatabase(server))
                        {
                            // MakeUnique gives each backup its own file name in the server's
                            // default backup folder. The path that Backup returns is the one
                            // recorded here and later restored or deleted.
                            backupFilePath = Path.Combine(server.DetermineDefaultBackupFileLocation(progressController), ConfigurationDatabaseName.MakeUnique() + ".bak");
                            backupFilePath = configurationDatabase.Backup(backupFilePath, ConfigurationDatabaseName, progressController);
                            configurationDatabase.SetExtendedProperty("RestorationBackup", backupFilePath);

                            Database.Version result;
                            // A null cap comes from the overload without maxVersion and selects
                            // the current VersionMarker version.
                            if (maxVersion != null)
                            {
                                result = Server_Extensions.UpgradeConfigurationDatabase(configurationDatabase, maxVersion, progressController);
                            }
                            else
                            {
                                result = Server_Extensions.UpgradeConfigurationDatabase(configurationDatabase, progressController);
                            }
                            
                            CheckForUnencryptedDatabaseObjects(configurationDatabase, progressController);

                            // When this application flag is set, the version is reset to 0.0.0 and
                            // RestorationBackup is left in place.
                            // RequireUpgradeConfigurationDatabase then returns true, and the next
                            // upgrade restores the backup.
                            if (Application.IsSet("SimulateConfigurationDatabaseUpgradeFailure"))
                            {
                                // Simulate failure
                                configurationDatabase.SetVersion(new Database.Version(0, 0, 0.0M));
                                return new Database.Version(0, 0, 0.0M);
                            }
                            else
                            {
                                // The property is dropped before the file is deleted. A crash
                                // between the two steps therefore leaves an unused backup file,
                                // not a property pointing at a deleted backup.
                                configurationDatabase.DropExtendedProperty("RestorationBackup");
                                configurationDatabase.DeleteFile(backupFilePath, progressController);

                                // After a successful upgrade, the product's SQL logins are reset
                                // using this server's own data source and credentials. A non-zero
                                // result is logged as an error but does not fail the upgrade.
                                Int32 resetSageSqlLoginsErrorCode = ResetSageSqlLogins.ResetSageSqlLoginsToDefault(server.DataSource, server.UserName, server.Password, false);
                                if (!resetSageSqlLoginsErrorCode.Equals(0))
                                {
                                    Sage.Diagnostics.Log.Error("Failed to reset Sage SQL logins to default.");
                                }

                                return result;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is thrown again after the restore attempt, so callers
                        // still see the failure. The outer finally releases the mutex.
                        Log.Exception(ex);

                        // If there was an unexpected failure then we restore the backed up configuration database
                        String dataFileDirectory = server.DetermineDefaultDataFileLocation();
                        String logFileDirectory = server.DetermineDefaultLogFileLocation();
                        // The backup file is deleted only when the restore returns a database;
                        // otherwise it stays on disk.
                        Database? restoredDatabase = server.RestoreDatabase(backupFilePath, ConfigurationDatabaseName, dataFileDirectory, logFileDirectory, true, true, true);
                        if (restoredDatabase != null)
                        {
                            restoredDatabase.DeleteFile(backupFilePath, progressController);
                        }

                        throw;
                    }
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Checks completeness against the current VersionMarker cap.
        /// </summary>
        public static bool IsConfigurationDatabaseComplete(this Server server)
        {
            return server.IsConfigurationDatabaseComplete(VersionMarker.DatabaseVersion);
        }

        public static bool IsConfigurationDatabaseComplete(this Server server, Database.Version maxVersion)
        {
            // The required version comes from the configuration script set below maxVersion, the
            // same set that UpgradeConfigurationDatabase applies.
            return server.IsDatabaseComplete(Server_Extensions.ConfigurationDatabaseName, Server_Extensions.GetRequiredDatabaseVersionForConfigurationDatabase(maxVersion));
        }

        public static bool IsCompanyDatabaseComplete(this Server server, string name)
        {
            return server.IsCompanyDatabaseComplete(name, VersionMarker.DatabaseVersion);
        }

        public static bool IsCompanyDatabaseComplete(this Server server, string name, Database.Version maxVersion)
        {
            // Company databases use the company script set, which has the company and reporting
            // scripts where the configuration set has configuration and mobile dashboard scripts.
            return server.IsDatabaseComplete(name, Server_Extensions.GetRequireDatabaseVersionForCompanyDatabase(maxVersion));
        }

        public static Database.Version GetRequiredDatabaseVersionForConfigurationDatabase()
        {
            return Server_Extensions.GetRequiredDatabaseVersionForConfigurationDatabase(VersionMarker.DatabaseVersion);
        }

        public static Database.Version GetRequiredDatabaseVersionForConfigurationDatabase(Database.Version maxVersion)
        {
            // The required version is computed from the same filtered dictionary that the upgrade
            // applies, so the two stay in step for a given cap.
            return Database.GetRequiredDatabaseVersion(Server_Extensions.GetConfigurationDatabaseScripts(maxVersion));
        }

        public static Database.Version GetRequireDatabaseVersionForCompanyDatabase()
        {
            return Server_Extensions.GetRequireDatabaseVersionForCompanyDatabase(VersionMarker.DatabaseVersion);
        }

        public static Database.Version GetRequireDatabaseVersionForCompanyDatabase(Database.Version maxVersion)
        {
            return Database.GetRequiredDatabaseVersion(Server_Extensions.GetCompanyDatabaseScripts(maxVersion));
        }

        /// <summary>
        /// Creates a company database with scripts up to the current VersionMarker cap.
        /// </summary>
        public static Database CreateCompanyDatabase(this Server server, string name, ProgressControl? progressController = null)
        {
            return server.CreateCompanyDatabase(name, VersionMarker.DatabaseVersion, progressController);
        }

        /// <summary>
        /// Parses the version string with Database.Version.Parse and passes the result on.
        /// </summary>
        public static Database CreateCompanyDatabase(this Server server, string name, string upgradeToVersion, ProgressControl? progressController = null)
        {
            return server.CreateCompanyDatabase(name, Database.Version.Parse(upgradeToVersion), progressController);
        }

        /// <summary>
        /// Builds a new company database in a fixed order: post-create custom scripts, simple
        /// recovery, pre-upgrade custom scripts, built-in upgrade scripts below the cap,
        /// unencrypted-object warnings, post-upgrade custom scripts, then three closing procedures.
        /// Unlike the configuration path, no backup is taken and no mutex is held.
        /// </summary>
        public static Database CreateCompanyDatabase(this Server server, string name, Database.Version upgradeToVersion, ProgressControl? progressController = null)
        {
            using (Database companyDatabase = server.CreateUpgradableDatabase(name, null, progressController))
            {
                // The post-create custom scripts run before any built-in upgrade script, so they
                // cannot rely on objects that the upgrade scripts create.
                Server_Extensions.ExecuteCompanyPostCreateScripts(companyDatabase, progressController);

                companyDatabase.SetRecoveryMode(Database.RecoveryMode.Simple, progressController);
                Server_Extensions.ExecuteCompanyPreUpgradeScripts(companyDatabase, progressController);

                SortedDictionary<Database.Version, UpgradeScript> upgradeScripts = Server_Extensions.GetCompanyDatabaseScripts(upgradeToVersion);
                companyDatabase.UpgradeDatabase(upgradeScripts, null, progressController);

                CheckForUnencryptedDatabaseObjects(companyDatabase, progressController);

                Server_Extensions.ExecuteCompanyPostUpgradeScripts(companyDatabase, progressController);

                ProgressControl.SetInformation(progressController, "Executing post company create attachment reference triggers...");
                // These closing steps run after every script, in this order, and each is announced
                // to the progress control first.
                companyDatabase.ExecuteNonQuery("EXECUTE [Common].[Generate:Attachment_References_Triggers];", progressController);

                ProgressControl.SetInformation(progressController, "Executing post company replicateddatabase refresh...");
                companyDatabase.ExecuteNonQuery("EXECUTE [Security].[Cache:ReplicatedDatabase_Refresh];", progressController);

                ProgressControl.SetInformation(progressController, "Executing post company ensure script integrity...");
                // EnsureScriptIntegrity gets the same dictionary that was applied, so both steps
                // see exactly the same script set.
                companyDatabase.EnsureScriptIntegrity(upgradeScripts);

                return companyDatabase;
            }
        }

        /// <summary>
        /// Upgrades to the current VersionMarker cap.
        /// </summary>
        public static Database.Version UpgradeCompanyDatabase(this Server server, string name, ProgressControl? progressController = null)
        {
            return server.UpgradeCompanyDatabase(name, VersionMarker.DatabaseVersion, progressController);
        }

        /// <summary>
        /// Parses the version string with Database.Version.Parse and passes the result on.
        /// </summary>
        public static Database.Version UpgradeCompanyDatabase(this Server server, string name, string upgradeToVersion, ProgressControl? progressController = null)
        {
            return server.UpgradeCompanyDatabase(name, Database.Version.Parse(upgradeToVersion), progressController);
        }

        /// <summary>
        /// Upgrades a company database with the same restore-and-retry scheme as
        /// UpgradeConfigurationDatabase, but without a mutex. Failures are not thrown again. The
        /// method restores the backup and returns the restored database's version, or 0.0.0 if no
        /// database comes back, so callers detect failure by comparing versions.
        /// </summary>
        public static Database.Version UpgradeCompanyDatabase(this Server server, string name, Database.Version upgradeToVersion, ProgressControl? progressController = null)
        {
            String backupFilePath = String.Empty;
            try
            {
                // If there was an unexpected failure previously then we restore the backed up company database
                using (Database companyDatabase = server.GetDatabase(name))
                {
                    String restorationBackup = companyDatabase.GetExtendedProperty_String("RestorationBackup");
                    if (!String.IsNullOrEmpty(restorationBackup))
                    {
                        String dataFileDirectory = server.DetermineDefaultDataFileLocation();
                        String logFileDirectory = server.DetermineDefaultLogFileLocation();
                        server.RestoreDatabase(restorationBackup, name, dataFileDirectory, logFileDirectory, true, true, true);
                    }
                }

                // We must have the company database back, this must be done in a separate using block
                using (Database companyDatabase = server.GetDatabase(name))
                {
                    // The backup file is named from the company name plus MakeUnique and placed in
                    // the server's default backup folder.
                    backupFilePath = Path.Combine(server.DetermineDefaultBackupFileLocation(progressController), name.MakeUnique() + ".bak");
                    backupFilePath = companyDatabase.Backup(backupFilePath, name, progressController);
                    companyDatabase.SetExtendedProperty("RestorationBackup", backupFilePath);

                    // The pre-upgrade custom scripts run after the backup is recorded, so the
                    // restore also undoes a failure in them.
                    Server_Extensions.ExecuteCompanyPreUpgradeScripts(companyDatabase, progressController);

                    SortedDictionary<Database.Version, UpgradeScript> upgradeScripts = Server_Extensions.GetCompanyDatabaseScripts(upgradeToVersion);
                    companyDatabase.UpgradeDatabase(upgradeScripts, null, progressController);

                    CheckForUnencryptedDatabaseObjects(companyDatabase, progressController);

                    Server_Extensions.ExecuteCompanyPostUpgradeScripts(companyDatabase, progressController);

                    companyDatabase.EnsureScriptIntegrity(upgradeScripts);

                    // Setting this flag leaves the RestorationBackup property and the backup file
                    // in place and reports version 0.0.0, so the next call restores the backup.
                    if (Application.IsSet("SimulateCompanyDatabaseUpgradeFailure"))
                    {
                        // Simulate failure
                        companyDatabase.SetVersion(new Database.Version(0, 0, 0.0M));
                        return new Database.Version(0, 0, 0.0M);
                    }
                    else
                    {
                        companyDatabase.DropExtendedProperty("RestorationBackup");
                        // This delete is called without a progress control, unlike in the
                        // configuration path.
                        companyDatabase.DeleteFile(backupFilePath);

                        // The version is read back from the database after the integrity check; it
                        // is not taken from the upgrade call.
                        return companyDatabase.GetVersion();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);

                // If there was an unexpected failure then we restore the backed up company database
                String dataFileDirectory = server.DetermineDefaultDataFileLocation();
                String logFileDirectory = server.DetermineDefaultLogFileLocation();
                // If the restore returns null, the backup file stays on disk and the method
                // returns version 0.0.0.
                Database? restoredDatabase = server.RestoreDatabase(backupFilePath, name, dataFileDirectory, logFileDirectory, true, true, true);
                if (restoredDatabase != null)
                {
                    restoredDatabase.DeleteFile(backupFilePath);
                    return restoredDatabase.GetVersion();
                }
                else
                {
                    return new Database.Version(0, 0, 0.0M);
                }
            }
        }

        /// <summary>
        /// Runs every .sql file directly inside the PostCompanyCreate custom folder, sorted by full
        /// path with a case-insensitive ordinal comparison. Names are compared character by
        /// character, so '10-a.sql' runs before '2-b.sql'. An empty or newly created folder runs
        /// nothing. The three custom-script methods share this pattern and differ only in folder
        /// name and message.
        /// </summary>
        public static void ExecuteCompanyPostCreateScripts(this Database database, ProgressControl? progressController = null)
        {
            ProgressControl.SetInformation(progressController, "Executing post company create custom scripts...");
            String[] customScriptFilePaths = Directory.GetFiles(Server_Extensions.GetCustomScriptLocation("PostCompanyCreate"), "*.sql", SearchOption.TopDirectoryOnly);
            Array.Sort(customScriptFilePaths, StringComparer.OrdinalIgnoreCase);
            foreach (String customScriptFilePath in customScriptFilePaths)
            {
                ProgressControl.SetInformation(progressController, Path.GetFileName(customScriptFilePath));
                // Files are read as UTF-16 little-endian unless a byte order mark says otherwise.
                // A script saved as ANSI, or as UTF-8 without a mark, is not decoded as written.
                database.ExecuteScript(File.ReadAllText(customScriptFilePath, Encoding.Unicode), false, progressController);
            }
        }

        /// <summary>
        /// Same pattern, using the PreCompanyUpgrade folder. Both create and upgrade call it before
        /// the built-in scripts.
        /// </summary>
        public static void ExecuteCompanyPreUpgradeScripts(this Database database, ProgressControl? progressController = null)
        {
            ProgressControl.SetInformation(progressController, "Executing pre company upgrade custom scripts...");
            String[] customScriptFilePaths = Directory.GetFiles(Server_Extensions.GetCustomScriptLocation("PreCompanyUpgrade"), "*.sql", SearchOption.TopDirectoryOnly);
            Array.Sort(customScriptFilePaths, StringComparer.OrdinalIgnoreCase);
            foreach (String customScriptFilePath in customScriptFilePaths)
            {
                ProgressControl.SetInformation(progressController, Path.GetFileName(customScriptFilePath));
                database.ExecuteScript(File.ReadAllText(customScriptFilePath, Encoding.Unicode), false, progressController);
            }
        }

        /// <summary>
        /// Same pattern, using the PostCompanyUpgrade folder. Both create and upgrade call it after
        /// the built-in scripts and the unencrypted-object check.
        /// </summary>
        public static void ExecuteCompanyPostUpgradeScripts(this Database database, ProgressControl? progressController = null)
        {
            ProgressControl.SetInformation(progressController, "Executing post company upgrade custom scripts...");
            String[] customScriptFilePaths = Directory.GetFiles(Server_Extensions.GetCustomScriptLocation("PostCompanyUpgrade"), "*.sql", SearchOption.TopDirectoryOnly);
            Array.Sort(customScriptFilePaths, StringComparer.OrdinalIgnoreCase);
            foreach (String customScriptFilePath in customScriptFilePaths)
            {
                ProgressControl.SetInformation(progressController, Path.GetFileName(customScriptFilePath));
                database.ExecuteScript(File.ReadAllText(customScriptFilePath, Encoding.Unicode), false, progressController);
            }
        }

        /// <summary>
        /// Returns CommonApplicationData\JalroBex\CustomScripts\&lt;folderName&gt;, creating it and
        /// any missing parent folders. The script runners can therefore list it without a
        /// missing-folder error.
        /// </summary>
        public static String GetCustomScriptLocation(string folderName)
        {
            String result = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "JalroBex", "CustomScripts", folderName);
            if (!Directory.Exists(result))
            {
                Directory.CreateDirectory(result);
            }
            return result;
        }

        /// <summary>
        /// Collects the non-system databases whose type equals the company type, ignoring case,
        /// keyed by name. A database that throws SQLException while its type is being read is
        /// skipped, so it does not fail the whole listing.
        /// </summary>
        public static SortedDictionary<string, Database> EnumerateCompanyDatabases(this Server server)
        {
            SortedDictionary<string, Database> companyDatabases = new SortedDictionary<string, Database>();

            // Filter user databases
            foreach (String name in server.EnumerateNonSystemDatabases())
            {
                using (Database candidateDatabase = server.GetDatabase(name))
                {
                    try
                    {
                        String databaseType = candidateDatabase.GetDatabaseType();
                        if (!String.IsNullOrEmpty(databaseType))
                        {
                            if (databaseType.Equals(Database.DatabaseTypeCompany, StringComparison.OrdinalIgnoreCase))
                            {
                                companyDatabases.Add(candidateDatabase.Name, candidateDatabase);
                            }
                        }
                    }
                    catch (SQLException)
                    {
                    }
                }
            }

            return companyDatabases;
        }

        /// <summary>
        /// Returns the company row visible to the current user for one database, or null if the
        /// procedure returns no row. If several rows come back, each one replaces the one before,
        /// and the last is kept.
        /// </summary>
        public static CompanyDatabaseInfoWithUserPermission? GetCompanyDatabaseInfoWithUserPermission(this Server server, string databaseName)
        {
            CompanyDatabaseInfoWithUserPermission? companyDatabaseInfo = null;

            using (Database configurationDatabase = Server_Extensions.GetConfigurationDatabase(server))
            {
                using (Connection configurationConnection = configurationDatabase.CreateConnection())
                {
                    configurationConnection.WithDeadLockRetryTransaction(transaction =>
                    {
                        using (Command command = transaction.CreateCommand())
                        {
                            command.SetParameter("DatabaseName", databaseName);
                            using (Reader reader = command.ExecuteStoredProcedure("[Security].[GetDatabaseInfoForCurrentUser]"))
                            {
                                while (reader.Read())
                                {
                                    // The columns are read by position: company name, database
                                    // name, description, data folder, user name.
                                    int rowIndex = 0;
                                    companyDatabaseInfo = new CompanyDatabaseInfoWithUserPermission();
                                    companyDatabaseInfo.CompanyName = reader.GetString(rowIndex++);
                                    companyDatabaseInfo.DatabaseName = reader.GetString(rowIndex++);
                                    companyDatabaseInfo.Description = reader.GetString(rowIndex++);
                                    companyDatabaseInfo.PervasiveDataFolder = reader.GetString(rowIndex++);
                                    companyDatabaseInfo.UserName = reader.GetString(rowIndex);
                                    // Permission is judged from the user-name column alone: a
                                    // non-null name means the current user may open the company.
                                    companyDatabaseInfo.UserHasPermissionToAccessCompany = (companyDatabaseInfo.UserName != null);
                                }
                            }
                        }

                        transaction.Commit();
                    }, 3, 1000);
                }
            }

            return companyDatabaseInfo;
        }

        /// <summary>
        /// Lists every replicated database in the configuration database and stamps each entry with
        /// this server's data source. This procedure returns no id column, so _Id is left unset and
        /// the columns start at company name.
        /// </summary>
        public static List<ReplicatedDatabase> GetReplicatedDatabases(this Server server)
        {
            List<ReplicatedDatabase> replicatedDatabases = new List<ReplicatedDatabase>();

            string serverName = server.DataSource;

            using (Database configurationDatabase = Server_Extensions.GetConfigurationDatabase(server))
            {
                using (Connection configurationConnection = configurationDatabase.CreateConnection())
                {
                    configurationConnection.WithDeadLockRetryTransaction(transaction =>
                    {
                        using (Command command = transaction.CreateCommand())
                        {
                            using (Reader reader = command.ExecuteStoredProcedure("[Security].[GetReplicatedDatabases]"))
                            {
                                while (reader.Read())
                                {
                                    ReplicatedDatabase replicatedDatabase = new ReplicatedDatabase();
                                    replicatedDatabase.CompanyName = reader.GetString(0);
                                    replicatedDatabase.DatabaseName = reader.GetString(1);

                                    // A NULL description becomes null. The other columns are read
                                    // without a null check.
                                    if (reader.IsDBNull(2))
                                    {
                                        replicatedDatabase.Description = null;
                                    }
                                    else
                                    {
                                        replicatedDatabase.Description = reader.GetString(2);
                                    }

                                    replicatedDatabase.DataFolderPath = reader.GetString(3);
                                    replicatedDatabase.SQLServerName = serverName;
                                    replicatedDatabases.Add(replicatedDatabase);
                                }
                            }
                        }

                        transaction.Commit();
                    }, 3, 1000);
                }
            }

            return replicatedDatabases;
        }

        /// <summary>
        /// Filters by the login the server executes as, through GetReplicatedDatabasesForUser.
        /// </summary>
        public static List<ReplicatedDatabase> GetReplicatedDatabasesForServerUser(this Server server)
        {
            return server.GetReplicatedDatabasesForUser(server.ExecuteAsLogin);
        }

        /// <summary>
        /// Maps rows the same way as GetReplicatedDatabases, but this procedure adds a leading GUID
        /// column, so every later column index is one higher.
        /// </summary>
        public static List<ReplicatedDatabase> GetReplicatedDatabasesForUser(this Server server, string userName)
        {
            List<ReplicatedDatabase> replicatedDatabases = new List<ReplicatedDatabase>();

            string serverName = server.DataSource;

            using (Database configurationDatabase = Server_Extensions.GetConfigurationDatabase(server))
            {
                using (Connection configurationConnection = configurationDatabase.CreateConnection())
                {
                    configurationConnection.WithDeadLockRetryTransaction(transaction =>
                    {
                        using (Command command = transaction.CreateCommand())
                        {
                            command.SetParameter("UserName", userName);
                            using (Reader reader = command.ExecuteStoredProcedure("[Security].[GetReplicatedDatabasesForUser]"))
                            {
                                while (reader.Read())
                                {
                                    ReplicatedDatabase replicatedDatabase = new ReplicatedDatabase();
                                    replicatedDatabase._Id = reader.GetGuid(0);
                                    replicatedDatabase.CompanyName = reader.GetString(1);
                                    replicatedDatabase.DatabaseName = reader.GetString(2);

                                    if (reader.IsDBNull(3))
                                    {
                                        replicatedDatabase.Description = null;
                                    }
                                    else
                                    {
                                        replicatedDatabase.Description = reader.GetString(3);
                                    }

                                    replicatedDatabase.DataFolderPath = reader.GetString(4);
                                    replicatedDatabase.SQLServerName = serverName;
                                    replicatedDatabases.Add(replicatedDatabase);
                                }
                            }
                        }

                        transaction.Commit();
                    }, 3, 1000);
                }
            }

            return replicatedDatabases;
        }

        /// <summary>
        /// Opens the configuration database and runs the Transaction overload inside a retrying
        /// transaction. The result is assigned inside the lambda, so a rerun replaces the list
        /// instead of adding to it.
        /// </summary>
        public static List<ReplicatedDatabase> GetReplicatedDatabasesForCurrentUser(this Server server)
        {
            List<ReplicatedDatabase> replicatedDatabases = new List<ReplicatedDatabase>();

            using (Database configurationDatabase = Server_Extensions.GetConfigurationDatabase(server))
            {
                using (Connection configurationConnection = configurationDatabase.CreateConnection())
                {
                    configurationConnection.WithDeadLockRetryTransaction(transaction =>
                    {
                        replicatedDatabases = Server_Extensions.GetReplicatedDatabasesForCurrentUser(transaction);
                        transaction.Commit();
                    }, 3, 1000);
                }
            }

            return replicatedDatabases;
        }

        /// <summary>
        /// Can be used inside a caller's own transaction: it neither commits nor retries. It takes
        /// the server name from the transaction's connection instead of from a Server argument.
        /// </summary>
        public static List<ReplicatedDatabase> GetReplicatedDatabasesForCurrentUser(this Transaction transaction)
        {
            List<ReplicatedDatabase> replicatedDatabases = new List<ReplicatedDatabase>();

            using (Command command = transaction.CreateCommand())
            {
                using (Reader reader = command.ExecuteStoredProcedure("[Security].[GetReplicatedDatabasesForCurrentUser]"))
                {
                    while (reader.Read())
                    {
                        ReplicatedDatabase replicatedDatabase = new ReplicatedDatabase();
                        replicatedDatabase._Id = reader.GetGuid(0);
                        replicatedDatabase.CompanyName = reader.GetString(1);
                        replicatedDatabase.DatabaseName = reader.GetString(2);

                        if (reader.IsDBNull(3))
                        {
                            replicatedDatabase.Description = null;
                        }
                        else
                        {
                            replicatedDatabase.Description = reader.GetString(3);
                        }

                        replicatedDatabase.DataFolderPath = reader.GetString(4);
                        replicatedDatabase.SQLServerName = transaction.Connection.Database.Server.DataSource;
                        replicatedDatabases.Add(replicatedDatabase);
                    }
                }
            }

            return replicatedDatabases;
        }

        /// <summary>
        /// Returns the first row for the given database name, or null when there is none. Any
        /// further rows are ignored, because Read is called only once.
        /// </summary>
        public static ReplicatedDatabase? GetReplicatedDatabasesForCurrentUser_ByDatabaseName(this Server server, string databaseName)
        {
            ReplicatedDatabase? replicatedDatabase = null;

            string serverName = server.DataSource;

            using (Database configurationDatabase = Server_Extensions.GetConfigurationDatabase(server))
            {
                using (Connection configurationConnection = configurationDatabase.CreateConnection())
                {
                    configurationConnection.WithDeadLockRetryTransaction(transaction =>
                    {
                        using (Command command = transaction.CreateCommand())
                        {
                            command.SetParameter("DatabaseName", databaseName);
                            using (Reader reader = command.ExecuteStoredProcedure("[Security].[GetReplicatedDatabasesForCurrentUser_ByDatabaseName]"))
                            {
                                if (reader.Read())
                                {
                                    replicatedDatabase = new ReplicatedDatabase();
                                    replicatedDatabase._Id = reader.GetGuid(0);
                                    replicatedDatabase.CompanyName = reader.GetString(1);
                                    replicatedDatabase.DatabaseName = reader.GetString(2);

                                    if (reader.IsDBNull(3))
                                    {
                                        replicatedDatabase.Description = null;
                                    }
                                    else
                                    {
                                        replicatedDatabase.Description = reader.GetString(3);
                                    }

                                    replicatedDatabase.DataFolderPath = reader.GetString(4);
                                    replicatedDatabase.SQLServerName = serverName;
                                }
                            }
                        }

                        transaction.Commit();
                    }, 3, 1000);
                }
            }

            return replicatedDatabase;
        }

        public static ReplicatedDatabase? GetReplicatedDatabasesForCurrentUser_ByPervasiveDataFolder(this Server server, string databaseName)
        {
            ReplicatedDatabase? replicatedDatabase = null;

            string serverName = server.DataSource;

            using (Database configurationDatabase = Server_Extensions.GetConfigurationDatabase(server))
            {
                using (Connection configurationConnection = configurationDatabase.CreateConnection())
                {
                    configurationConnection.WithDeadLockRetryTransaction(transaction =>
                    {
                        using (Command command = transaction.CreateCommand())
                        {
                            command.SetParameter("PervasiveDataFolder", databaseName);
                            using (Reader reader = command.ExecuteStoredProcedure("[Security].[GetReplicatedDatabasesForCurrentUser_ByPervasiveDataFolder]"))
                            {
                                if (reader.Read())
                                {
                                    replicatedDatabase = new ReplicatedDatabase();
                                    replicatedDatabase._Id = reader.GetGuid(0);
                                    replicatedDatabase.CompanyName = reader.GetString(1);
                                    replicatedDatabase.DatabaseName = reader.GetString(2);

                                    if (reader.IsDBNull(3))
                                    {
                                        replicatedDatabase.Description = null;
                                    }
                                    else
                                    {
                                        replicatedDatabase.Description = reader.GetString(3);
                                    }

                                    replicatedDatabase.DataFolderPath = reader.GetString(4);
                                    replicatedDatabase.SQLServerName = serverName;
                                }
                            }
                        }

                        transaction.Commit();
                    }, 3, 1000);
                }
            }

            return replicatedDatabase;
        }

        /// <summary>
        /// Sets up the session-state database from three embedded scripts. The server logins and
        /// the database itself are created through master; the database users are then created
        /// inside the new database, which must exist before GetASPSessionStorageDatabase can open
        /// it.
        /// </summary>
        public static Database CreateASPSessionStorageDatabase(this Server server)
        {
            // https://msdn.microsoft.com/en-us/library/ms178586(v=vs.100).aspx
            // https://msdn.microsoft.com/en-us/library/y1de73f0(v=vs.90).aspx
            // c:\WINDOWS\Microsoft.NET\Framework\v4.0.30319\InstallSqlState.sql

            using (Database masterDatabase = server.GetMasterDatabase())
            {
                // The first two scripts come from resources embedded in this assembly and run
                // against master, before the session database is opened.
                String strScript = Server.ReadEmbeddedResource(typeof(Server_Extensions).Assembly, "Sage.BISQL.ASPSessionStorage.01-CreateServerLogins.sql");
                masterDatabase.ExecuteScript(strScript);

                strScript = Server.ReadEmbeddedResource(typeof(Server_Extensions).Assembly, "Sage.BISQL.ASPSessionStorage.02-CreateSessionDB.sql");
                masterDatabase.ExecuteScript(strScript, true);//This needs to be true to correctly create the tables
            }//End using (Database masterDatabase = server.GetMasterDatabase())

            using (Database aspSessionStorageDatabase = Server_Extensions.GetASPSessionStorageDatabase(server))
            {
                String strScript = Server.ReadEmbeddedResource(typeof(Server_Extensions).Assembly, "Sage.BISQL.ASPSessionStorage.03-CreateDatabaseUsers.sql");
                aspSessionStorageDatabase.ExecuteScript(strScript);

                return aspSessionStorageDatabase;
            }//End using (Database aspSessionStorageDatabase = Server_Extensions.GetASPSessionStorageDatabase(server))
        }

        public static Database GetASPSessionStorageDatabase(this Server server)
        {
            return server.GetDatabase(Server_Extensions.ASPSessionStorageDatabaseName);
        }

        /// <summary>
        /// Builds the per-server settings file name from the server and instance names, each passed
        /// through FileSystemClean and joined with '¦'. If FileSystemClean leaves them unchanged,
        /// server 'PC1' with instance 'SQLEXPRESS' gives 'PC1¦SQLEXPRESS¦ConnectionSettings.xml' in
        /// the ACCOUNTING\MISC folder.
        /// </summary>
        public static String GetConnectionSettingsOverrideFileName(this Sage.SQL.Server server)
        {
            String accessFileDir = Path.Combine(Sage.Environment.IxvafenCRE.ApplicationDataDirectory, "ACCOUNTING", "MISC");
            String accessFileName = $"{server.ServerName.FileSystemClean()}¦{server.InstanceName.FileSystemClean()}¦ConnectionSettings.xml";
            String accessFilePath = Path.Combine(accessFileDir, accessFileName);
            return accessFilePath;
        }

        /// <summary>
        /// Reads the disclaimer flag through a stored procedure inside a retrying transaction and
        /// casts the result straight to Boolean. Only the concrete Server type is accepted.
        /// </summary>
        public static bool HasUserAcceptedWeatherDisclaimer(this IServer server, ProgressControl? progressControl = null)
        {
            if (!(server is Server sqlServer))
            {
                throw new InvalidOperationException("Database connection could not be established.");
            }

            Boolean result = false;

            using (Database configurationDatabase = GetConfigurationDatabase(sqlServer))
            {
                using (Connection configurationConnection = configurationDatabase.CreateConnection())
                {
                    configurationConnection.WithDeadLockRetryTransaction(transaction =>
                    {
                        using (Command command = transaction.CreateCommand())
                        {
                            result = (Boolean)command.ExecuteScalar("EXEC [Common].[HasUserAcceptedWeatherDisclaimer]");
                        }

                        transaction.Commit();
                    }, 3, 1000);
                }
            }

            return result;
        }

        /// <summary>
        /// Stores the flag through a stored procedure and commits in the same retrying transaction.
        /// The progress control is passed on to the procedure call.
        /// </summary>
        public static void UserAcceptedWeatherDisclaimer(this IServer server, Boolean value, ProgressControl? progressControl = null)
        {
            if (!(server is Server sqlServer))
            {
                throw new InvalidOperationException("Database connection was not established.");
            }

            using (Database configurationDatabase = GetConfigurationDatabase(sqlServer))
            {
                using (Connection configurationConnection = configurationDatabase.CreateConnection())
                {
                    configurationConnection.WithDeadLockRetryTransaction(transaction =>
                    {
                        using (Command command = transaction.CreateCommand())
                        {
                            command.SetParameter("value", value);
                            command.ExecuteStoredProcedure_NoResultSet("[Common].[UserAcceptedWeatherDisclaimer]", progressControl);
                        }

                        transaction.Commit();
                    }, 3, 1000);
                }
            }
        }

        /// <summary>
        /// Fills the caller's dictionary with the company script sets and returns any problems
        /// found. Each set is first checked on its own, and the sets are merged only when every
        /// check passes. A version key that is already present becomes an error instead of an
        /// exception. Unlike GetCompanyDatabaseScripts, no version cap is applied, and scripts
        /// already in the dictionary count as duplicates.
        /// </summary>
        public static List<UpgradeScript> ValidateCompanyDatabaseScripts(SortedDictionary<Database.Version, UpgradeScript> scripts)
        {
            List<UpgradeScript> errors = new List<UpgradeScript>();

            errors.AddRange(Server.ValidateUpgradeScripts(typeof(Server).Assembly, "Sage.SQL.Scripts"));
            errors.AddRange(Server.ValidateUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Company"));
            errors.AddRange(Server.ValidateUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Shared"));
            errors.AddRange(Server.ValidateUpgradeScripts(typeof(ReportingScriptsMarker).Assembly, "Sage.Reporting.Scripts"));

            if (errors.Count == 0)
            {
                // The merge order is core, company, shared, then reporting. When keys clash, the
                // script from the earlier set stays and the later one is reported.
                Server.ReadUpgradeScripts(typeof(Server).Assembly, "Sage.SQL.Scripts").ToList().ForEach(x =>
                {
                    // Sage.SQL.Server and Sage.BISQL.Server should not have common scripts
                    if (!scripts.ContainsKey(x.Key))
                    {
                        scripts.Add(x.Key, x.Value);
                    }
                    else
                    {
                        errors.Add(x.Value); // Duplicate
                    }
                });

                Server.ReadUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Company").ToList().ForEach(x =>
                {
                    // Sage.SQL.Server and Sage.BISQL.Server should not have common scripts
                    if (!scripts.ContainsKey(x.Key))
                    {
                        scripts.Add(x.Key, x.Value);
                    }
                    else
                    {
                        errors.Add(x.Value); // Duplicate
                    }
                });

                Server.ReadUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Shared").ToList().ForEach(x =>
                {
                    // Sage.SQL.Server and Sage.BISQL.Server should not have common scripts
                    if (!scripts.ContainsKey(x.Key))
                    {
                        scripts.Add(x.Key, x.Value);
                    }
                    else
                    {
                        errors.Add(x.Value); // Duplicate
                    }
                });

                Server.ReadUpgradeScripts(typeof(ReportingScriptsMarker).Assembly, "Sage.Reporting.Scripts").ToList().ForEach(x =>
                {
                    // Sage.SQL.Server and Sage.BISQL.Server should not have common scripts
                    if (!scripts.ContainsKey(x.Key))
                    {
                        scripts.Add(x.Key, x.Value);
                    }
                    else
                    {
                        errors.Add(x.Value); // Duplicate
                    }
                });
            }

            return errors;
        }

        /// <summary>
        /// This is the configuration version of ValidateCompanyDatabaseScripts. It uses the
        /// configuration and mobile dashboard sets where the company version uses the company and
        /// reporting sets, and merges in the order core, configuration, shared, mobile dashboard.
        /// </summary>
        public static List<UpgradeScript> ValidateConfigurationDatabaseScripts(SortedDictionary<Database.Version, UpgradeScript> scripts)
        {
            List<UpgradeScript> errors = new List<UpgradeScript>();

            errors.AddRange(Server.ValidateUpgradeScripts(typeof(Server).Assembly, "Sage.SQL.Scripts"));
            errors.AddRange(Server.ValidateUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Configuration"));
            errors.AddRange(Server.ValidateUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Shared"));
            errors.AddRange(Server.ValidateUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.MobileDashboard"));

            if (errors.Count == 0)
            {
                Server.ReadUpgradeScripts(typeof(Server).Assembly, "Sage.SQL.Scripts").ToList().ForEach(x =>
                {
                    // Sage.SQL.Server and Sage.BISQL.Server should not have common scripts
                    if (!scripts.ContainsKey(x.Key))
                    {
                        scripts.Add(x.Key, x.Value);
                    }
                    else
                    {
                        errors.Add(x.Value); // Duplicate
                    }
                });

                Server.ReadUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Configuration").ToList().ForEach(x =>
                {
                    // Sage.SQL.Server and Sage.BISQL.Server should not have common scripts
                    if (!scripts.ContainsKey(x.Key))
                    {
                        scripts.Add(x.Key, x.Value);
                    }
                    else
                    {
                        errors.Add(x.Value); // Duplicate
                    }
                });

                Server.ReadUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Shared").ToList().ForEach(x =>
                {
                    // Sage.SQL.Server and Sage.BISQL.Server should not have common scripts
                    if (!scripts.ContainsKey(x.Key))
                    {
                        scripts.Add(x.Key, x.Value);
                    }
                    else
                    {
                        errors.Add(x.Value); // Duplicate
                    }
                });

                Server.ReadUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.MobileDashboard").ToList().ForEach(x =>
                {
                    // Sage.SQL.Server and Sage.BISQL.Server should not have common scripts
                    if (!scripts.ContainsKey(x.Key))
                    {
                        scripts.Add(x.Key, x.Value);
                    }
                    else
                    {
                        errors.Add(x.Value); // Duplicate
                    }
                });
            }

            return errors;
        }

        /// <summary>
        /// Only reports, and never throws. Each unencrypted object outside the Std, Dict and Custom
        /// schemas gives a progress warning; the schema match is case-sensitive, so 'std' would
        /// still warn. If the NoDBEncryption setting is present, no warnings are raised at all. For
        /// example, object Sales in schema Acc of database Co1 gives 'Database object
        /// [Co1].[Acc].[Sales] is not encrypted.'
        /// </summary>
        private static void CheckForUnencryptedDatabaseObjects(Database database, ProgressControl? progressController = null)
        {
            foreach (Database.Object obj in database.GetUnencryptedDatabaseObjects())
            {
                // Ignore common schemas
                if (obj.Schema != "Std"
                        && obj.Schema != "Dict")
                {
                    // If doesn't have the no database encryption flag set then report a warning
                    if (!Shared.IsSet("NoDBEncryption"))
                    {
                        if (obj.Schema != "Custom")
                        {
                            ProgressControl.SetWarning(progressController, $"Database object [{database.Name}].[{obj.Schema}].[{obj.Name}] is not encrypted.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This Database overload is what the create path uses. It applies the current
        /// VersionMarker cap.
        /// </summary>
        private static Database.Version UpgradeConfigurationDatabase(Database database, ProgressControl? progressController = null)
        {
            return Server_Extensions.UpgradeConfigurationDatabase(database, VersionMarker.DatabaseVersion, progressController);
        }

        /// <summary>
        /// Applies the configuration scripts below maxVersion and returns the version that
        /// EnsureScriptIntegrity reports. The public upgrade returns that same version as its
        /// result.
        /// </summary>
        private static Database.Version UpgradeConfigurationDatabase(Database database, Database.Version maxVersion, ProgressControl? progressController = null)
        {
            SortedDictionary<Database.Version, UpgradeScript> upgradeScripts = Server_Extensions.GetConfigurationDatabaseScripts(maxVersion);
            database.UpgradeDatabase(upgradeScripts, null, progressController);
            return database.EnsureScriptIntegrity(upgradeScripts);
        }

        /// <summary>
        /// Merges four embedded script sets into one dictionary sorted by version, keeping only
        /// keys strictly below maxVersion. With a cap of 3.0, a 2.9 script is kept and a 3.0 script
        /// is dropped. Add throws ArgumentException if two sets share a version, while
        /// ValidateConfigurationDatabaseScripts reports such clashes without throwing.
        /// </summary>
        public static SortedDictionary<Database.Version, UpgradeScript> GetConfigurationDatabaseScripts(Database.Version maxVersion)
        {
            SortedDictionary<Database.Version, UpgradeScript> scripts = new SortedDictionary<Database.Version, UpgradeScript>();
            Server.ReadUpgradeScripts(typeof(Server).Assembly, "Sage.SQL.Scripts").ToList().ForEach(x => { if (x.Key < maxVersion) { scripts.Add(x.Key, x.Value); } });
            Server.ReadUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Configuration").ToList().ForEach(x => { if (x.Key < maxVersion) { scripts.Add(x.Key, x.Value); } });
            Server.ReadUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Shared").ToList().ForEach(x => { if (x.Key < maxVersion) { scripts.Add(x.Key, x.Value); } });
            Server.ReadUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.MobileDashboard").ToList().ForEach(x => { if (x.Key < maxVersion) { scripts.Add(x.Key, x.Value); } });
            return scripts;
        }

        /// <summary>
        /// This is the company version. It uses the same cap rule and duplicate handling, merging
        /// the core, company, shared and reporting scripts.
        /// </summary>
        public static SortedDictionary<Database.Version, UpgradeScript> GetCompanyDatabaseScripts(Database.Version maxVersion)
        {
            SortedDictionary<Database.Version, UpgradeScript> scripts = new SortedDictionary<Database.Version, UpgradeScript>();
            Server.ReadUpgradeScripts(typeof(Server).Assembly, "Sage.SQL.Scripts").ToList().ForEach(x => { if (x.Key < maxVersion) { scripts.Add(x.Key, x.Value); } });
            Server.ReadUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Company").ToList().ForEach(x => { if (x.Key < maxVersion) { scripts.Add(x.Key, x.Value); } });
            Server.ReadUpgradeScripts(typeof(Server_Extensions).Assembly, "Sage.BISQL.Shared").ToList().ForEach(x => { if (x.Key < maxVersion) { scripts.Add(x.Key, x.Value); } });
            Server.ReadUpgradeScripts(typeof(ReportingScriptsMarker).Assembly, "Sage.Reporting.Scripts").ToList().ForEach(x => { if (x.Key < maxVersion) { scripts.Add(x.Key, x.Value); } });
            return scripts;
        }
    }
}
