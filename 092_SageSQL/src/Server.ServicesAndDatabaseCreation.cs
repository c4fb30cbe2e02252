namespace Sage.SQL {
	using System;
	using System.IO;
	using System.Data.SqlClient;
	using System.Net;
	using System.Net.Sockets;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using Exceptions;
	using System.ServiceProcess;
	using System.Globalization;
	using System.Reflection;
	using Enum = System.Enum;
	using Sage.PersistentStorage.Interfaces;
	using Sage.Threading.Tasks;
	using Sage.Environment;
	using System.Linq;

	/// <summary>
	/// Provides static access to methods for manipulating SQL Server installation settings.
	/// </summary>
	public sealed partial class Server : IServer, IDisposable {

		public bool IsDatabaseReady(string databaseName) {
			using (var database = GetMasterDatabase()) {
				using (var connection = database.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						try {
							// See http://support.microsoft.com/kb/2629311
							command.ExecuteScalar(String.Format("USE [{0}]; SELECT @@VERSION;", databaseName.EscapeBrackets()), null);
							return true;
						} catch {
							return false;
						}
					}
				}
			}
		}

		/// <summary>
		/// The concatenation of the name of the database server service and the instance name.
		/// </summary>
		public string ServiceName {
			get {
				string serviceName = this.InstanceName;
				if (String.IsNullOrEmpty(serviceName)) {
					serviceName = "MSSQLSERVER";
				}
				// This is a display-style service name, for example "SQL Server (SQLEXPRESS)" or
				// "SQL Server (MSSQLSERVER)".
				return String.Format(CultureInfo.InvariantCulture, "SQL Server ({0})", serviceName);
			}
		}

		/// <summary>
		/// Gets the server name from the server data source without the protocol or instance name.
		/// </summary>
		public string ServerName {
			get {
				// Only the first backslash splits host from instance; a data source with no
				// backslash yields the whole string as the host.
				string[] dataSourceSplit = csb.DataSource.Split('\\');
				string serverName = dataSourceSplit[0];
				// The protocol prefix, such as "tcp:" or "np:", is matched case-insensitively
				// against each Protocol value, and only the first match is removed. For example
				// "tcp:host\inst" gives "host".
				foreach (Protocol protocol in Enum.GetValues(typeof(Protocol))) {
					if (serverName.StartsWith(
						String.Format(CultureInfo.InvariantCulture, "{0}:", protocol.SQLString()),
						StringComparison.OrdinalIgnoreCase
					)
					) {
						// The + 1 also removes the colon that follows the protocol name.
						serverName = serverName.Remove(0, protocol.SQLString().Length + 1);
						break;
					}
				}
				return serverName;
			}
		}

		public string GetMachineName() {
			string result = null;
			// The cache is keyed by data source and shared under this lock. Only the first call
			// per data source queries the server; holding the lock during the query keeps two
			// threads from both calling Add for the same key.
			lock (machineNameCache) {
				string dataSource = DataSource;
				if (!(machineNameCache.TryGetValue(dataSource, out result))) {
					using (var database = GetMasterDatabase()) {
						using (var connection = database.CreateConnection()) {
							using (var command = connection.CreateCommand()) {
								// SERVERPROPERTY returns the Windows machine name of the host,
								// which may differ from the name in the data source, for example
								// when the data source is an IP address or an alias.
								result = (string)command.ExecuteScalarFunction("SERVERPROPERTY(N'MACHINENAME')", null);
								machineNameCache.Add(dataSource, result);
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Sets the local database server service to the specified start mode.
		/// </summary>
		/// <param name="mode">The start up mode to set.</param>
		public void SetLocalSQLServiceStartupMode(ServiceStartMode mode) {
			SetLocalServiceStartupMode(this.ServiceName, mode);
		}

		/// <summary>
		/// Gets the state of the database server service if run on the local host.
		/// </summary>
		/// <returns>The state of the database server.</returns>
		public ServiceControllerStatus GetSQLServiceState() {
			// The service state is queried on the host named by ServerName, so unlike the start,
			// stop and pause methods it can target a remote machine.
			return GetServiceState(this.ServiceName, ServerName);
		}

		/// <summary>
		/// Starts the local database server service.
		/// </summary>
		public void StartLocalSQLService() {
			StartLocalService(this.ServiceName);
		}

		/// <summary>
		/// Stops the loca database server service.
		/// </summary>
		public void StopLocalSQLService() {
			StopLocalService(this.ServiceName);
		}

		/// <summary>
		/// Pauses the local database server service.
		/// </summary>
		public void PauseLocalSQLService() {
			PauseLocalService(this.ServiceName);
		}

		/// <summary>
		/// Starts the local SQL Browser service.
		/// </summary>
		public static void StartLocalSQLBrowserService() {
			StartLocalService("SQL Server Browser");
		}

		/// <summary>
		/// Stops the local SQL Browser service.
		/// </summary>
		public static void StopLocalSQLBrowserService() {
			StopLocalService("SQL Server Browser");
		}

		/// <summary>
		/// Pauses the local SQL Browser service.
		/// </summary>
		public static void PauseLocalSQLBrowserService() {
			PauseLocalService("SQL Server Browser");
		}

		/// <summary>
		/// Starts the local Server service.
		/// </summary>
		public static void StartLocalServerService() {
			Server.StartLocalService("Server");
		}

		/// <summary>
		/// Gets only the instance name section of the server (e.g. SQLEXPRESS).
		/// </summary>
		/// <value>The name of the instance.</value>
		public string InstanceName {
			get {
				string[] dataSourceSplit = csb.DataSource.Split('\\');
				// A data source without a backslash means the default instance, reported as an
				// empty string; ServiceName then falls back to MSSQLSERVER.
				if (dataSourceSplit.Length == 1) {
					return String.Empty;
				}
				return dataSourceSplit[1];
			}
		}

		#region Database Support

		/// <summary>
		/// Cleans the name of the database server, replacing local, localhost, etc. with the actual machine name.
		/// </summary>
		/// <param name="instanceName">Name of the instance.</param>
		/// <returns>The instance name replacing any variations of localhost to the machine name.</returns>
		public static string CleanServerDataSourceName(string instanceName) {
			string newServerName = instanceName;
			string[] serverPrefixes = {"\\","/"};
			string[] localServerNames = {"local", "(local)", "(localhost)", "."};
			foreach (string prefix in serverPrefixes) {
				foreach (string localServer in localServerNames) {
					// Only the start of the name is tested, but Replace rewrites every occurrence
					// of the prefix. Matching is case-sensitive, so "LOCAL\X" is left unchanged.
					// For example ".\SQLEXPRESS" becomes "<machine>\SQLEXPRESS".
					if (newServerName.StartsWith(localServer + prefix)) {
						newServerName = newServerName.Replace(localServer + prefix, String.Format("{0}\\", System.Environment.MachineName));
					}
				}
			}

			// A bare alias with no instance part is replaced only when the whole name matches
			// exactly, so a host called "locals" is left alone.
			foreach (string localServer in localServerNames) {
				if (newServerName.Equals(localServer)) {
					newServerName = newServerName.Replace(localServer, System.Environment.MachineName);
				}
			}

			// The warning is logged only when the rewrite changed more than letter case.
			if (!instanceName.Equals(newServerName, StringComparison.OrdinalIgnoreCase)) {
				Sage.Diagnostics.Log.Warning("SQL Server instance named changed from “{0}” to “{1}”.", instanceName, newServerName);
			}
			return newServerName;
		}

		/// <summary>
		/// Determines whether the SQL server instance is local to this machine.
		/// </summary>
		/// <returns>
		///   <c>true</c> if the server instance is on this machine; otherwise, <c>false</c>.
		/// </returns>
		public bool IsServerLocal() {
			return IsServerLocal(this.ServerName);
		}
		/// <summary>
		/// Determines whether the SQL server instance is local to this machine.
		/// </summary>
		/// <returns>
		///   <c>true</c> if the server instance is on this machine; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsServerLocal(string serverName) {
			// These literal aliases are accepted without any DNS lookup. Comparison is
			// case-insensitive, and the name must already be stripped of protocol and instance, as
			// ServerName does.
			if (serverName.Equals("(local)", StringComparison.OrdinalIgnoreCase)) {
				return true;
			}
			if (serverName.Equals("localhost", StringComparison.OrdinalIgnoreCase)) {
				return true;
			}
			if (serverName.Equals(".", StringComparison.OrdinalIgnoreCase)) {
				return true;
			}
			if (serverName.Equals("127.0.0.1", StringComparison.OrdinalIgnoreCase)) {
				return true;
			}

			try {
				/*
				Server name may be
					<network-computer-name>\<server-instance-name>
					Workstation01\Instance
				
				Or
					<tcp-ip-address-name>\<server-instance-name>
					203.0.113.10\Instance
				
				Or
					<fully-qualified-domain-name>\<server-instance-name>
					workstation01.example\Instance
			  		
			   	If the server instance is on the local machine, the server name may be
				   "(local)" "." "localhost" or "127.0.0.1"
			   */

				IPHostEntry remote = Dns.GetHostEntry(serverName);
				// Both sides are resolved to address lists so that any spelling of this machine,
				// whether its NetBIOS name, fully qualified name or one of its IP addresses,
				// matches when the two lists share at least one address.
				IPHostEntry local  = Dns.GetHostEntry(Dns.GetHostName());

				foreach (IPAddress remoteIPAddress in remote.AddressList) {
					foreach (IPAddress localIPAddress in local.AddressList) {
						if (remoteIPAddress.Equals(localIPAddress)) {
							return true;
						}
					}
				}
			} catch (SocketException e) {
				// 11001 is the Windows Sockets "host not found" code. A name that does not resolve
				// is treated as not local, while any other resolution failure still propagates to
				// the caller.
				if (e.ErrorCode != 11001) { // Don't throw on host not found exceptions.
					throw;
				}
			}

			return false;
		}

		/// <summary>
		/// Determines if the specified database specification is the right version and is a valid SAGE database.
		/// </summary>
		/// <param name="name">The name of the database to check.</param>
		/// <param name="version">The version to check.</param>
		/// <returns><c>true</c> if it is, <c>false</c> otherwise.</returns>
		public bool IsDatabaseComplete(string name, Database.Version version) {
			bool result = false;
			if (DoesDatabaseExist(name)) {
				using (var database = GetDatabase(name)) {
					// A database that records an upgrade-script failure is never treated as
					// complete, whatever version it reports.
					if (String.IsNullOrEmpty(database.GetExtendedProperty_String("UpgradeScriptFailure"))) {
						result = database.GetVersion() == version;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Drops (deletes) the specified database if it exists.
		/// </summary>
		/// <param name="databaseName">The name of the database to drop.</param>
		/// <exception cref="SqlException">If the database has active connections (and will not remove a database forcibly).</exception>
		public void DropDatabase(string databaseName) {
			DropDatabase(databaseName, true);
		}

		/// <summary>
		/// Drops the specified database.
		/// </summary>
		/// <param name="databaseName">The name of the database.</param>
		/// <param name="force"><c>true</c> to force the removal of the database even if there are connections established; otherwise, <c>false</c>.</param>
		public void DropDatabase(string databaseName, bool force) {
			DropDatabase(databaseName, force, false, true);
		}

		/// <summary>
		/// Drops the specified database.
		/// </summary>
		/// <param name="databaseName">Name of the database.</param>
		/// <param name="force">Whether to kill connections before dropping the database.</param>
		/// <param name="dropBackups">Whether to also drop the backups of the database.</param>
		/// <param name="deleteAttachments">Whether to delete the in-database directory holding attachments.</param>
		/// <param name="progressController">The progress controller used for events while dropping the database.</param>
		public void DropDatabase(string databaseName, bool force, bool dropBackups, bool deleteAttachments, ProgressControl progressController = null) {
			string dataFolder = string.Empty;
			// Delete the in-database directory for attachments
			using (var database = GetDatabase(databaseName)) {
				dataFolder = database.GetDataFolderLocation();
				if (deleteAttachments) {
					using (var connection = database.CreateConnection()) {
						using (var command = connection.CreateCommand()) {
							command.ExecuteNonQuery("EXEC [Common].[DeleteDatabaseDirectory]", true, progressController);
						}
					}
				}
			}


			// Drop the database. Optionally, clean up other things that are keeping it from dropping; specifically, this means history
			//  and in-database directories (that is, attachments)
			using (var database = GetMasterDatabase()) {
				using (var connection = database.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						// Backup history lives in msdb and is passed as a parameter; the
						// parameters are cleared afterwards so they are not carried into later
						// commands on the same command object.
						if (dropBackups) {
							command.SetParameter("databaseName", databaseName);
#pragma warning disable 0618 //This is a flagged method [Obsolete] but there is no replacement yet provided
							command.ExecuteNonQuery("EXEC msdb.dbo.sp_delete_database_backuphistory @databaseName", progressController);
#pragma warning restore 0618
						}

						if (force) {
							// SINGLE_USER WITH ROLLBACK IMMEDIATE rolls back and disconnects other
							// sessions so the DROP that follows is not blocked by open
							// connections.
							command.ExecuteNonQuery(
								String.Format(
									CultureInfo.InvariantCulture,
									"ALTER DATABASE [{0}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE; DROP DATABASE [{0}];",
									databaseName.EscapeBrackets()
								),
								progressController
							);
						} else {
							// Without forcing, DROP DATABASE fails if any other connection is
							// still using the database.
							command.ExecuteNonQuery(
								String.Format(
									CultureInfo.InvariantCulture,
									"DROP DATABASE [{0}];",
									databaseName.EscapeBrackets()
								),
								progressController
							);
						}

						command.ClearParameters();

						// The folder is removed from disk only when it differs from the server's
						// default data location, so the shared default folder is never deleted. It
						// is removed only after the drop has released the files.
						if (!dataFolder.Equals(DetermineDefaultDataFileLocation(), StringComparison.OrdinalIgnoreCase)) {
							// There is a method inside the database but, it relies on the attachments table
							DeleteDirectoryRecursive(dataFolder);
						}
					}
				}
			}
		}

		/// <summary>
		/// Merges the upgrade scripts.
		/// </summary>
		/// <param name="assembly">The assembly.</param>
		/// <param name="folder">The folder.</param>
		/// <returns>SortedDictionary&lt;Database.Version, UpgradeScript&gt;.</returns>
		public SortedDictionary<Database.Version, UpgradeScript> MergeUpgradeScripts(Assembly assembly, string folder) {
			SortedDictionary<Database.Version, UpgradeScript> results = new SortedDictionary<Database.Version, UpgradeScript>();
			return MergeUpgradeScripts(results, assembly, folder);
		}

		/// <summary>
		/// Merges the upgrade scripts.
		/// </summary>
		/// <param name="results">The results.</param>
		/// <param name="assembly">The assembly.</param>
		/// <param name="folder">The folder.</param>
		/// <returns>SortedDictionary&lt;Database.Version, UpgradeScript&gt;.</returns>
		public SortedDictionary<Database.Version, UpgradeScript> MergeUpgradeScripts(SortedDictionary<Database.Version, UpgradeScript> results, Assembly assembly, string folder) {
			// SortedDictionary.Add throws ArgumentException if two merged sources contain the same
			// version, so script versions must be unique across all merged folders.
			ReadUpgradeScripts(assembly, folder).ToList().ForEach(x => results.Add(x.Key, x.Value));
			return results;
		}
		#endregion
		#region Application Telemetry Database Creation

		/// <summary>
		/// Initializes the app tel database.
		/// </summary>
		/// <param name="databaseName">Name of the database.</param>
		/// <param name="progressController">The progress controller.</param>
		/// <returns>Database.</returns>
		public Database InitializeAppTelDatabase(string databaseName = "SageApplicationTelemetry", ProgressControl progressController = null) {
			// When the NoAppTel setting is present, no database is created or upgraded and callers
			// receive null.
			if (Sage.GlobalSettings.Shared.IsSet("NoAppTel")) {
				return null;
			}
			Database database ;
			if (!DoesDatabaseExist(databaseName)) {
				Console.WriteLine("Create ApplicationTelemetry database");
				Sage.Diagnostics.Log.Information("Create ApplicationTelemetry database");
				database = CreateUpgradableDatabase(databaseName, null, progressController);
			} else {
				database = GetDatabase(databaseName);
			}


			// The base scripts are merged before the AppTel scripts into one version-ordered set,
			// so a single upgrade run applies both in version order.
			SortedDictionary<Database.Version, UpgradeScript> upgradeScripts = MergeUpgradeScripts(typeof(Server).Assembly, "Sage.SQL.Scripts");
			upgradeScripts = MergeUpgradeScripts(upgradeScripts, typeof(Server).Assembly, "Sage.SQL.AppTel");
			// Init the AppTel database with the latest version.
			database.UpgradeDatabase(upgradeScripts, null, progressController);
			return database;
		}
		#endregion

		#region Database Creation

		/// <summary>
		/// Creates the application database.
		/// </summary>
		/// <param name="dataPath">The data path.</param>
		/// <param name="logPath">The log path.</param>
		/// <param name="name">The name.</param>
		/// <param name="sizeInMB">The size in mb.</param>
		/// <param name="masterEncryptionKey">The master encryption key.</param>
		/// <param name="progressController">The progress controller.</param>
		/// <returns>Database.</returns>
		public Database CreateApplicationDatabase(string dataPath, string logPath, string name, int sizeInMB, string masterEncryptionKey, ProgressControl progressController = null) {
			// The upgrade starts from version 0.0.0, so every embedded script in the folder is
			// applied to the new database.
			Database database = CreateUpgradableDatabase(dataPath, logPath, name, sizeInMB, masterEncryptionKey, progressController);

			// Perform the initial upgrade
			database.UpgradeDatabase(
				this.GetType().Assembly,
				"Sage.SQL.Scripts", // Resource names are built from the folder, not from the actual disk location
				new Database.Version(0, 0, 0m),
				null, progressController
			);
			return database;
		}

		/// <summary>
		/// Creates the upgradable database.
		/// </summary>
		/// <param name="dataPath">The data path.</param>
		/// <param name="logPath">The log path.</param>
		/// <param name="name">The name.</param>
		/// <param name="sizeInMB">The size in mb.</param>
		/// <param name="masterEncryptionKey">The master encryption key.</param>
		/// <param name="progressController">The progress controller.</param>
		/// <returns>Database.</returns>
		public Database CreateUpgradableDatabase (string dataPath, string logPath, string name, int sizeInMB, string masterEncryptionKey, ProgressControl progressController = null) {
			// Sizes are in MB. The data file starts at the requested size and grows by 50; the log
			// starts at 50 and grows by 10.
			Database database = CreateDatabase(dataPath, logPath, name, sizeInMB, 50, 50, 10, masterEncryptionKey, progressController);

			// The GO separators mean ExecuteScript has to split the text into batches, because
			// CREATE SCHEMA must be the only statement in its batch. Host, User and Application
			// default to the connecting session's values.
			string sentryTableSQL = @"
CREATE SCHEMA [Upgrade]
GO
CREATE TABLE [Upgrade].[Sentry]
(
    [_Id] [int] CONSTRAINT [NC:Upgrade.Sentry._Id] NOT NULL identity(1,1) CONSTRAINT [PK:Upgrade.Sentry._Id] PRIMARY KEY CLUSTERED,
    [Sentry] [uniqueidentifier] CONSTRAINT [NC:Upgrade.Sentry.Sentry] NOT NULL,
    [Filename] [nvarchar](max) CONSTRAINT [NC:Upgrade.Sentry.Filename] NULL,
    [Checksum] [nvarchar](128) CONSTRAINT [NC:Upgrade.Sentry.Checksum] NULL,
    [Host] [nvarchar](128) CONSTRAINT [NC:Upgrade.Sentry.Host] NOT NULL CONSTRAINT [DF:Upgrade.Sentry.Host] DEFAULT (HOST_NAME()),
    [User] [nvarchar](128) CONSTRAINT [NC:Upgrade.Sentry.User] NOT NULL CONSTRAINT [DF:Upgrade.Sentry.User] DEFAULT (SUSER_SNAME(SUSER_SID())),
    [Application] [nvarchar](128) CONSTRAINT [NC:Upgrade.Sentry.Application] NOT NULL CONSTRAINT [DF:System.Sentry.Application] DEFAULT (APP_NAME())
)
GO
CREATE UNIQUE INDEX [UIX:Upgrade.Sentry.Sentry] ON [Upgrade].[Sentry]([Sentry])
GO
";
			database.ExecuteScript(sentryTableSQL, false, null);

			return database;
		}
		public Database CreateApplicationDatabase(string name, string masterEncryptionKey = null) {
			string dataPath = DetermineDefaultDataFileLocation();
			string logPath = DetermineDefaultLogFileLocation();
			return CreateApplicationDatabase(dataPath, logPath, name, 500, masterEncryptionKey);
		}

		/// <summary>
		/// Creates the application database.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="masterEncryptionKey">The master encryption key.</param>
		/// <param name="progressController">The progress controller.</param>
		/// <returns>Database.</returns>
		public Database CreateApplicationDatabase(string name, string masterEncryptionKey, ProgressControl progressController) {
			string dataPath = DetermineDefaultDataFileLocation(progressController);
			string logPath = DetermineDefaultLogFileLocation(progressController);
			return CreateApplicationDatabase(dataPath, logPath, name, 500, masterEncryptionKey, progressController);
		}

		/// <summary>
		/// Creates the upgradable database.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="masterEncryptionKey">The master encryption key.</param>
		/// <param name="progressController">The progress controller.</param>
		/// <returns>Database.</returns>
		public Database CreateUpgradableDatabase(string name, string masterEncryptionKey, ProgressControl progressController ) {

			string dataPath = DetermineDefaultDataFileLocation(progressController);
			string logPath = DetermineDefaultLogFileLocation(progressController);
			return CreateUpgradableDatabase(dataPath, logPath, name, 500, masterEncryptionKey, progressController);
		}

		/// <summary>
		/// Reads the embedded resource.
		/// </summary>
		/// <param name="assembly">The assembly.</param>
		/// <param name="resourceName">Name of the resource.</param>
		/// <returns>System.String.</returns>
		public static string ReadEmbeddedResource(Assembly assembly, string resourceName) {
			// GetManifestResourceStream returns null when the resource name is not found, and the
			// StreamReader constructor then throws ArgumentNullException.
			using (Stream stream = assembly.GetManifestResourceStream(resourceName)) {
				using (StreamReader reader = new StreamReader(stream)) {
					return reader.ReadToEnd();
				}
			}
		}

		/// <summary>
		/// Gets the or create database.
		/// </summary>
		/// <param name="name">The name of the database.</param>
		/// <param name="masterEncryptionKey">The master encryption key to use if creating a database.</param>
		/// <returns>A database object.</returns>
		public Database GetOrCreateDatabase(string name, string masterEncryptionKey = null) {
			return GetOrCreateDatabase(name, 10, 10, 10, 10, masterEncryptionKey);
		}

		public Database GetOrCreateDatabase(string name, int dataSizeInMB, int dataGrowthInMB, int logSizeInMB, int logGrowthInMB, string masterEncryptionKey = null) {
			if (DoesDatabaseExist(name)) {
				return GetDatabase(name);
			} else {
				return CreateDatabase(name, dataSizeInMB, dataGrowthInMB, logSizeInMB, logGrowthInMB, masterEncryptionKey);
			}
		}

		/// <summary>
		///	Creates a SQL database on the server with all defaults.
		/// </summary>
		/// <param name="name">The name of the database.</param>
		/// <param name="masterEncryptionKey">The master encryption key.</param>
		/// <returns>A database object.</returns>
		/// <exception cref="SqlException">If the database already exists.</exception>
		public Database CreateDatabase(string name, string masterEncryptionKey = null) {
			return CreateDatabase(name, 10, 10, 10, 10, masterEncryptionKey);
		}
		public Database CreateDatabase(string dataPath, string logPath, string name, string masterEncryptionKey = null) {
			return CreateDatabase(dataPath, logPath, name, 10, 10, 10, 10, masterEncryptionKey);
		}

		/// <summary>
		/// Creates a SQL database on the server.
		/// </summary>
		/// <param name="name">The name of the database.</param>
		/// <param name="dataSizeInMB">The starting size in Megabytes of the data file.</param>
		/// <param name="dataGrowthInMB">The incremental growth in MB of the data file.</param>
		/// <param name="logSizeInMB">The starting size in Megabytes of the log file.</param>
		/// <param name="logGrowthInMB">The incremental growth in MB of the log file.</param>
		/// <param name="masterEncryptionKey">The master encryption key for the database.</param>
		/// <returns>A database object.</returns>
		/// <exception cref="SqlException">If the database already exists.</exception>
		public Database CreateDatabase(string name, int dataSizeInMB, int dataGrowthInMB, int logSizeInMB, int logGrowthInMB, string masterEncryptionKey = null) {
			string dataPath = DetermineDefaultDataFileLocation();
			string logPath = DetermineDefaultLogFileLocation();
			return CreateDatabase(dataPath, logPath, name, dataSizeInMB, dataGrowthInMB, logSizeInMB, logGrowthInMB, masterEncryptionKey);
		}

		/// <summary>
		/// Creates the database.
		/// </summary>
		/// <param name="dataPath">The data path.</param>
		/// <param name="logPath">The log path.</param>
		/// <param name="name">The name.</param>
		/// <param name="dataSizeInMB">The data size in mb.</param>
		/// <param name="dataGrowthInMB">The data growth in mb.</param>
		/// <param name="logSizeInMB">The log size in mb.</param>
		/// <param name="logGrowthInMB">The log growth in mb.</param>
		/// <param name="masterEncryptionKey">The master encryption key.</param>
		/// <param name="progressController">The progress controller.</param>
		/// <returns>Database.</returns>
		public Database CreateDatabase(string dataPath, string logPath, string name, int dataSizeInMB, int dataGrowthInMB, int logSizeInMB, int logGrowthInMB, string masterEncryptionKey = null, ProgressControl progressController = null) {

			Guid databaseGuid = Guid.NewGuid();
			// The GUID is put into the physical file names, so repeated creates of the same name
			// never collide with leftover files. For example "Acme" gives "Acme_Data_<GUID>.MDF"
			// and "Acme_Log_<GUID>.LDF".
			string uniqueIdentifier = databaseGuid.ToString().ToUpperInvariant();

			var primaryFileSpecification = new FileSpecification(
				true,
				String.Format(CultureInfo.InvariantCulture, "{0}_Data", name),
				Path.Combine(dataPath, String.Format(CultureInfo.InvariantCulture, "{0}_Data_{1}.MDF", name, uniqueIdentifier)),
				dataSizeInMB,
				dataGrowthInMB);

			var logFileSpecification = new FileSpecification(
				false,
				String.Format(CultureInfo.InvariantCulture, "{0}_Log", name),
				Path.Combine(logPath, String.Format(CultureInfo.InvariantCulture, "{0}_Log_{1}.LDF", name, uniqueIdentifier)),
				logSizeInMB,
				logGrowthInMB);

			var fileSpecifications = new List<FileSpecification> { primaryFileSpecification };

			// The server's collation is used, with chaining off and trustworthy on, and the same
			// GUID is passed that was used in the file names.
			Database database = CreateDatabase(name, fileSpecifications, logFileSpecification, GetCollation(), false, true, masterEncryptionKey, databaseGuid, progressController);

			return database;
		}
		public Database CreateDatabase(string name, Collation collation, string masterEncryptionKey = null) {
			string dataPath = DetermineDefaultDataFileLocation();
			string logPath = DetermineDefaultLogFileLocation();

			Guid databaseGuid = Guid.NewGuid();
			string uniqueIdentifier = databaseGuid.ToString().ToUpperInvariant();

			var primaryFileSpecification = new FileSpecification(
				true,
				String.Format(CultureInfo.InvariantCulture, "{0}_Data", name),
				Path.Combine(dataPath, String.Format(CultureInfo.InvariantCulture, "{0}_Data_{1}.MDF", name, uniqueIdentifier)),
				1,
				1
			);

			var logFileSpecification = new FileSpecification(
				false,
				String.Format(CultureInfo.InvariantCulture, "{0}_Log", name),
				Path.Combine(logPath, String.Format(CultureInfo.InvariantCulture, "{0}_Log_{1}.LDF", name, uniqueIdentifier)),
				1,
				1
			);

			var fileSpecifications = new List<FileSpecification> { primaryFileSpecification };

			Database database = CreateDatabase(name, fileSpecifications, logFileSpecification, collation, false, true, masterEncryptionKey, databaseGuid);
			return database;
		}
		public Database CreateDatabase(string name, string dataPath, string logPath, Collation collation, string masterEncryptionKey = null) {
			var databaseGuid = Guid.NewGuid();
			string uniqueIdentifier = databaseGuid.ToString().ToUpperInvariant();

			var primaryFileSpecification = new FileSpecification(
				true,
				String.Format(CultureInfo.InvariantCulture, "{0}_Data", name),
				Path.Combine(dataPath, String.Format(CultureInfo.InvariantCulture, "{0}_Data_{1}.MDF", name, uniqueIdentifier)),
				1,
				1
			);

			var logFileSpecification = new FileSpecification(
				false,
				String.Format(CultureInfo.InvariantCulture, "{0}_Log", name),
				Path.Combine(logPath, String.Format(CultureInfo.InvariantCulture, "{0}_Log_{1}.LDF", name, uniqueIdentifier)),
				1,
				1
			);

			var fileSpecifications = new List<FileSpecification> { primaryFileSpecification };

			Database database = CreateDatabase(name, fileSpecifications, logFileSpecification, collation, false, true, masterEncryptionKey, databaseGuid);
			return database;
		}

		public Database CreateDatabase(string name, Collation collation, bool chaining, bool trustworthy, string masterEncryptionKey = null) {
			Guid databaseGuid = Guid.NewGuid();
			string uniqueIdentifier = databaseGuid.ToString().ToUpperInvariant();

			string dataPath = DetermineDefaultDataFileLocation();
			string logPath = DetermineDefaultLogFileLocation();

			var primaryFileSpecification = new FileSpecification(
				true,
				String.Format(CultureInfo.InvariantCulture, "{0}_Data", name),
				Path.Combine(dataPath, String.Format(CultureInfo.InvariantCulture, "{0}_Data_{1}.MDF", name, uniqueIdentifier)),
				1,
				1
			);

			var logFileSpecification = new FileSpecification(
				false,
				String.Format(CultureInfo.InvariantCulture, "{0}_Log", name),
				Path.Combine(logPath, String.Format(CultureInfo.InvariantCulture, "{0}_Log_{1}.LDF", name, uniqueIdentifier)),
				1,
				1
			);

			var fileSpecifications = new List<FileSpecification> { primaryFileSpecification };

			Database database = CreateDatabase(name, fileSpecifications, logFileSpecification, collation, chaining, trustworthy, masterEncryptionKey, databaseGuid);
			return database;
		}
		#endregion

		/// <summary>
		/// Wait for database server to exist and to be able to accept connections with the master database as the default.
		/// </summary>
		/// <param name="databaseName">Name of the database.</param>
		/// <returns><c>true</c> if the database server's connected and responds later after a previous connection droppped.</returns>
		public bool WaitForDatabaseReady(string databaseName) {
			// The timeout is int.MaxValue milliseconds, so in practice this polls once a second
			// for roughly 24.8 days before giving up.
			return WaitForDatabaseReady(databaseName, 1000, int.MaxValue);
		}
		/// <summary>
		/// Wait for database server to exist and to be able to accept connections with the master database as the default.
		/// </summary>
		/// <param name="databaseName">Name of the database.</param>
		/// <param name="samplePeriodInMilliseconds">The sample period in milliseconds.</param>
		/// <param name="timeoutInMilliseconds">The timeout in milliseconds.</param>
		/// <returns><c>true</c> if the database server's connected and responds later after a previous connection droppped.</returns>
		public bool WaitForDatabaseReady(string databaseName, int samplePeriodInMilliseconds, int timeoutInMilliseconds) {
			//--- This starts the sampling and gets the number of samples needed -----------------
			bool connected = false;
			// Integer division; the remainder is handled separately below so that the sampling
			// neither stops short of the timeout nor overshoots it.
			int count = timeoutInMilliseconds / samplePeriodInMilliseconds;

			//Let the last loop(s) fail by making sure the loop runs for all milliseconds precisely
			if (timeoutInMilliseconds % samplePeriodInMilliseconds > 0) {
				count++;
			}

			// The post-decrement means the body runs exactly count times and count is already zero
			// on the final pass. With timeout 2500 and sample period 1000 there are three passes,
			// sleeping 1000, 1000 and then 2500 % 1000 = 500 ms, for a total of 2500 ms.
			while (count-- > 0) {
				if (count == 0) {
					// On the final pass the sleep shrinks to the remainder so the total wait
					// matches the timeout. When the timeout divides evenly the remainder is zero
					// and the last sleep is skipped; a sample period of zero throws
					// DivideByZeroException before the loop starts.
					samplePeriodInMilliseconds = timeoutInMilliseconds % samplePeriodInMilliseconds;
				}
				if (IsDatabaseReady(databaseName)) {
					connected = true;
					break;
				}
				System.Threading.Thread.Sleep(samplePeriodInMilliseconds);
			}

			return connected;
		}

		/// <summary>
		/// Determines whether the current user is sysadmin.
		/// </summary>
		/// <returns><c>true</c> if current user is authenticated as sysadmin; otherwise, <c>false</c>.</returns>
		public bool IsCurrentUserSysAdmin() {
			using (var database = GetMasterDatabase()) {
				using (var connection = database.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						return (bool)command.ExecuteScalar(@"
IF (EXISTS(
	SELECT * FROM sys.server_principals [logins]
	JOIN sys.server_role_members ON sys.server_role_members.member_principal_id = [logins].[principal_id]
	JOIN sys.server_principals [roles] ON [roles].[principal_id] = sys.server_role_members.role_principal_id
	WHERE [logins].[name] = SUSER_SNAME(SUSER_SID()) AND [roles].[name] = N'sysadmin'
))
SELECT CAST(1 as bit)
ELSE
SELECT CAST(0 as bit)
", null);
					}
				}
			}
		}

		/// <summary>
		/// Adds the specified login to the sysadmin role.
		/// </summary>
		/// <param name="login">The login.</param>
		public void AddLoginToSysAdminRole(string login) {
			AddLoginToServerRole(login, "sysadmin");
		}
		public void AddLoginToServerRole(string login, string role) {
			using (var database = GetMasterDatabase()) {
				using (var connection =  database.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						command.SetParameter("@loginame", login);
						command.SetParameter("@rolename", role);
						command.ExecuteStoredProcedure(@"[master]..[sp_addsrvrolemember]",null).Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Removes the login from the sysadmin role, not currently used but useful for testing.
		/// </summary>
		/// <param name="login">The login.</param>
		public void RemoveLoginFromSysAdminRole(string login) {
			RemoveLoginFromServerRole(login, "sysadmin");
		}
		/// <summary>
		/// Removes the login from the specified server role.
		/// </summary>
		/// <param name="login">The login.</param>
		/// <param name="role">The server role.</param>
		public void RemoveLoginFromServerRole(string login, string role) {
			using (var database = GetMasterDatabase()) {
				using (var connection = database.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						command.SetParameter("@loginame", login);
						command.SetParameter("@rolename", role);
						command.ExecuteStoredProcedure("[master]..[sp_dropsrvrolemember]", null).Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Determines whether the specified login is sysadmin.
		/// </summary>
		/// <param name="login">The login.</param>
		/// <param name="progressController"></param>
		/// <returns><c>true</c> if user is authenticated as sysadmin; otherwise, <c>false</c>.</returns>
		public bool IsLoginSysAdmin(string login, ProgressControl progressController = null) {
			using (var database = GetMasterDatabase()) {
				using (var connection = database.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						command.SetParameter("@login", login);
						// The login is compared case-insensitively through CaseInsensitiveCollate,
						// unlike IsCurrentUserSysAdmin, which compares under the server's own
						// collation.
						return (bool)command.ExecuteScalar(@"
IF (EXISTS(
	SELECT * FROM sys.server_principals [logins]
	JOIN sys.server_role_members ON sys.server_role_members.member_principal_id = [logins].[principal_id]
	JOIN sys.server_principals [roles] ON [roles].[principal_id] = sys.server_role_members.role_principal_id
	WHERE [logins].[name] = @login " + this.CaseInsensitiveCollate + @" AND [roles].[name] = N'sysadmin'
))
SELECT CAST(1 as bit)
ELSE
SELECT CAST(0 as bit)
", progressController);
					}
				}
			}
		}

		/// <summary>
		/// Shrinks the database prior to backup to reduce size and time to complete.  
		/// </summary>
		/// <param name="name">The name.</param>
		public void ShrinkDatabase(string name) {
			using (var database = GetMasterDatabase()) {
				using (var connection = database.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						command.SetParameter("name", name);
						command.ExecuteNonQuery(@"DBCC SHRINKDATABASE(@name)", null);
					}
				}
			}
		}

		/// <summary>
		/// Takes the database offline so it can be backed up.
		/// </summary>
		/// <param name="name">The name.</param>
		public void TakeOffline(string name) {
			using (var master = GetMasterDatabase()) {
				using (var connection = master.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						command.ExecuteNonQuery(String.Format(CultureInfo.InvariantCulture, "ALTER DATABASE [{0}] SET OFFLINE", name.EscapeBrackets()), null);
					}
				}
			}
		}

		/// <summary>
		/// Brings the service back online after it was taken ofline.
		/// </summary>
		/// <param name="name">The name.</param>
		public void BringOnline(string name) {
			using (var master = GetMasterDatabase()) {
				using (var connection = master.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						command.ExecuteNonQuery(String.Format(CultureInfo.InvariantCulture, "ALTER DATABASE [{0}] SET ONLINE", name.EscapeBrackets()), null);
					}
				}
			}
		}

		/// <summary>
		/// Gets the server's collation SQL name..
		/// </summary>
		/// <param name="progressController">The progress controller.</param>
		/// <returns>The collation name.</returns>
		public Collation GetCollation(ProgressControl progressController = null) {
			lock (serverCollationLock) {
				// Collation.ServerDefault marks "not yet read". After the first read the value is cached
				// for the lifetime of this instance. Enum.Parse throws if the server reports a
				// collation that has no Collation member.
				if (serverCollation == Collation.ServerDefault) {
					using (var master = GetMasterDatabase()) {
						using (var connection = master.CreateConnection()) {
							using (var command = connection.CreateCommand()) {
								serverCollation = (Collation)Enum.Parse(typeof(Collation), (string)command.ExecuteScalarFunction("SERVERPROPERTY(N'Collation')", progressController));
							}
						}
					}
				}
			}
			
			return serverCollation;
		}

		/// <summary>
		/// Gets the server's case insensitive collation SQL name..
		/// </summary>
		/// <param name="progressController">The progress controller.</param>
		/// <returns>The collation name.</returns>
		public Collation GetCaseInsensitiveCollation(ProgressControl progressController = null) {
			lock (this.serverCICollationLock) {
				if (this.serverCICollation == Collation.ServerDefault) {
					var name = GetCollation().ToString();
					// This only turns a case-sensitive collation into its case-insensitive
					// counterpart; a name without "_CS_" is kept as is. The resulting name must
					// exist in Collation or Enum.Parse throws.
					name = name.Replace("_CS_", "_CI_");
					this.serverCICollation = (Collation)Enum.Parse(typeof(Collation), name);
				}
			}
			return this.serverCICollation;
		}
		public string CaseInsensitiveCollate {
			get {
				var collate =  this.GetCaseInsensitiveCollation();
				// A COLLATE clause is produced only when the server collation is not already
				// case-insensitive, so on a case-insensitive server the comparison SQL stays
				// unchanged.
				if (this.GetCollation() != collate)
					return string.Format("COLLATE {0}", collate); 
				else
					return string.Empty;
			}
		}

		/// <summary>
		/// Determines whether the SQL server edition is express.
		/// </summary>
		/// <returns><c>true</c> if the SQL server edition is express; otherwise, <c>false</c>.</returns>
		public bool IsExpressEdition(ProgressControl progressController = null) {
			string edition = GetEdition(progressController).ToString();
			return edition.StartsWith("Express", StringComparison.OrdinalIgnoreCase);
		}
		/// <summary>
		/// Gets the server edition.
		/// </summary>
		/// <returns>Returning a string since SQL 2008 is not supported anymore and a new enum needs to be created.</returns>
		public string GetEdition(ProgressControl progressController = null) {
			string s;

			lock (editionCache) {
				if (!(editionCache.TryGetValue(DataSource, out s))) {
					using (var master = GetMasterDatabase()) {
						using (var connection = master.CreateConnection()) {
							using (var command = connection.CreateCommand()) {
								string result = (string)command.ExecuteScalarFunction("SERVERPROPERTY(N'Edition')", progressController);
								// Spaces, the word "Edition", parentheses and hyphens are removed.
								// For example "Express Edition (64-bit)" becomes "Express64bit",
								// which is why IsExpressEdition tests only the prefix. The result
								// is cached per data source.
								s = result.Replace(" ", string.Empty).Replace("Edition", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty).Replace("-", string.Empty);
								editionCache.Add(DataSource, s);
							}
						}
					}
				}
			}
			return s;
		}

		/// <summary>
		/// Gets the server version.
		/// </summary>
		/// <returns>The server major and minor version</returns>
		public Version GetVersion(ProgressControl progressController = null) {
			using (var master = GetMasterDatabase()) {
				using (var connection = master.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						string productVersion = (string)command.ExecuteScalarFunction("SERVERPROPERTY(N'ProductVersion')", progressController);
						// System.Version needs two to four numeric parts; ProductVersion has the
						// form major.minor.build.revision.
						return new Version(productVersion);
					}
				}
			}
		}

		/// <summary>
		/// Gets the server version string.
		/// </summary>
		/// <returns>The server major and minor version</returns>
		public string GetEnhancedVersionString(ProgressControl progressController = null) {
			using (var master = GetMasterDatabase()) {
				using (var connection = master.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						string versionString = (string) command.ExecuteScalar(@"SELECT
CASE LEFT(CAST(SERVERPROPERTY(N'ProductVersion') as sysname),5)
	WHEN N'10.0.' THEN N'SQL Server 2008'
	WHEN N'10.50' THEN N'SQL Server 2008 R2'
	WHEN N'11.0.' THEN N'SQL Server 2012'
	WHEN N'12.0.' THEN N'SQL Server 2014'
	WHEN N'13.0.' THEN N'SQL Server 2016'
	WHEN N'14.0.' THEN N'SQL Server 2017'
	END + N' ' + CAST(SERVERPROPERTY(N'ProductLevel') as sysname) + N' ' + CAST(SERVERPROPERTY(N'Edition') as sysname)", progressController);
						return versionString;
					}
				}
			}
		}

		/// <summary>
		/// Gets the database server @@version.
		/// </summary>
		/// <returns>The database server @@version</returns>
		public string GetVersionString(ProgressControl progressController = null) {
			using (var master = GetMasterDatabase()) {
				using (var connection = master.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						return (string)command.ExecuteScalar("SELECT @@VERSION", progressController);
					}
				}
			}
		}

		/// <summary>
		/// Determines whether a database server connection is possible is able to be established.
		/// </summary>
		/// <param name="connectionTimeoutInSeconds">The connection timeout in seconds.</param>
		/// <returns><c>true</c> if it's possible to connect to this database server using the specified timeout; otherwise, <c>false</c>.</returns>
		public bool ConnectionPossible(int connectionTimeoutInSeconds) {
			using (var master = GetMasterDatabase()) {
				// The timeout is set before any connection is opened, so it applies to the attempt
				// below.
				master.ConnectionStringBuilder.ConnectTimeout = connectionTimeoutInSeconds;
				// Reaching this point is the success case; a failure to connect surfaces as an
				// exception, not a false result.
				using (master.CreateConnection()) {
					return true;
				}
			}
		}

		/// <summary>
		/// Determines whether a database server connection is possible is able to be established.
		/// </summary>
		/// <param name="connectionTimeoutInSeconds">The connection timeout in seconds.</param>
		/// <returns><c>true</c> if it's possible to connect to this database server using the specified timeout; otherwise, <c>false</c>.</returns>
		public bool IsConnectionPossible(int connectionTimeoutInSeconds) {
			using (var master = GetMasterDatabase()) {
				master.ConnectionStringBuilder.ConnectTimeout = connectionTimeoutInSeconds;

				try {
					// ConnectionPossible uses its own master database object, so the timeout set
					// above does not reach it; the value is passed through as an argument instead.
					// Only login failures become false, and other errors still propagate.
					return ConnectionPossible(connectionTimeoutInSeconds);
				} catch (LoginFailureException e) {
					Sage.Diagnostics.Log.Exception(e);
					return false;
				}
			}
		}

		/// <summary>
		/// Gets the server language.
		/// </summary>
		/// <returns>Language.</returns>
		public Language GetLanguage (ProgressControl progressController = null) {
			using (var defaultDatabase = GetDefaultDatabase()) {
				using (var connection = defaultDatabase.CreateConnection()) {
					using (var command = connection.CreateCommand()) {
						string alias = (string)command.ExecuteScalar("SELECT [alias] FROM [sys].[syslanguages] WHERE [langid] = @@LANGID", progressController);
						// Language member names use underscores where the server alias has spaces.
						// An alias without a matching member makes Enum.Parse throw.
						alias = alias.Replace(" ", "_");
						return (Language)Enum.Parse(typeof(Language), alias);
					}
				}
			}
		}
	}
}
