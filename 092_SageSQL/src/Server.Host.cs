using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using Microsoft.Win32;
using Sage.ExtensionMethods;
using Sage.Threading.Tasks;

namespace Sage.SQL
{
	// The Server members its other files call: caches, connection defaults, the local services,
	// firewall rules and registry of a SQL Server installation, its authentication mode and TCP/IP setting, backup file names, and creating a
	// database from file specifications.
	public sealed partial class Server
	{
		private static Database localizationDatabase;

		// Keyed by data source; shared by every Server of the process (see GetMachineName, GetEdition).
		private static readonly Dictionary<string, string> machineNameCache = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private static readonly Dictionary<string, string> editionCache = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Puts the defaults of a new ConnectionSettings on the connection string.
		/// </summary>
		private void ApplyDefaultConnectionProperties()
		{
			ApplyConnectionSettings(new ConnectionSettings());
		}

		/// <summary>
		/// Puts the settings read from the override file on the connection string. Empty text
		/// settings and the language "ClientDefault" leave what is there.
		/// </summary>
		private void OverrideConnectionProperties(ConnectionSettings settings)
		{
			ApplyConnectionSettings(settings);
			if (!string.IsNullOrEmpty(settings.DataSource))
				this.csb.DataSource = settings.DataSource;
			Language language;
			if (!string.IsNullOrEmpty(settings.CurrentLanguage) && Enum.TryParse(settings.CurrentLanguage, out language) && language != Language.ClientDefault)
			{
				this.CurrentLanguage = language;
				this.csb.CurrentLanguage = language.SQLString();
			}
		}

		private void ApplyConnectionSettings(ConnectionSettings settings)
		{
			this.csb.AsynchronousProcessing = settings.AsynchronousProcessing;
			this.csb.ConnectTimeout = settings.ConnectTimeout;
			this.csb.Encrypt = settings.Encrypt;
			this.csb.LoadBalanceTimeout = settings.LoadBalanceTimeout;
			this.csb.MultiSubnetFailover = settings.MultiSubnetFailover;
			this.csb.PacketSize = settings.PacketSize;
			this.csb.Replication = settings.Replication;
			this.csb.TrustServerCertificate = settings.TrustServerCertificate;
			if (!string.IsNullOrEmpty(settings.FailoverPartner))
				this.csb.FailoverPartner = settings.FailoverPartner;
			if (!string.IsNullOrEmpty(settings.NetworkLibrary))
				this.csb.NetworkLibrary = settings.NetworkLibrary;
			if (!string.IsNullOrEmpty(settings.TypeSystemVersion))
				this.csb.TypeSystemVersion = settings.TypeSystemVersion;
		}

		/// <summary>
		/// Forgets a database this server handed out (called from Database.Dispose).
		/// </summary>
		internal void ReleaseDatabase(Database database)
		{
			lock (this.databases)
				this.databases.Remove(database);
		}

		#region Local services

		private static void SetLocalServiceStartupMode(string serviceName, ServiceStartMode mode)
		{
			string name;
			using (var sc = new ServiceController(serviceName))
				name = sc.ServiceName;
			IntPtr manager = OpenSCManager(null, null, SC_MANAGER_ALL_ACCESS);
			if (manager == IntPtr.Zero)
				throw new System.ComponentModel.Win32Exception();
			try
			{
				IntPtr service = OpenService(manager, name, SERVICE_QUERY_CONFIG | SERVICE_CHANGE_CONFIG);
				if (service == IntPtr.Zero)
					throw new System.ComponentModel.Win32Exception();
				try
				{
					if (!ChangeServiceConfig(service, SERVICE_NO_CHANGE, (uint)mode, SERVICE_NO_CHANGE, null, null, IntPtr.Zero, null, null, null, null))
						throw new System.ComponentModel.Win32Exception();
				}
				finally
				{
					CloseServiceHandle(service);
				}
			}
			finally
			{
				CloseServiceHandle(manager);
			}
		}

		private static ServiceControllerStatus GetServiceState(string serviceName, string machineName)
		{
			using (var sc = new ServiceController(serviceName, IsServerLocal(machineName) ? "." : machineName))
				return sc.Status;
		}

		private static void StartLocalService(string serviceName)
		{
			using (var sc = new ServiceController(serviceName))
			{
				if (sc.Status == ServiceControllerStatus.Paused)
					sc.Continue();
				else if (sc.Status != ServiceControllerStatus.Running && sc.Status != ServiceControllerStatus.StartPending)
					sc.Start();
				sc.WaitForStatus(ServiceControllerStatus.Running);
			}
		}

		private static void StopLocalService(string serviceName)
		{
			using (var sc = new ServiceController(serviceName))
			{
				if (sc.Status != ServiceControllerStatus.Stopped && sc.Status != ServiceControllerStatus.StopPending)
					sc.Stop();
				sc.WaitForStatus(ServiceControllerStatus.Stopped);
			}
		}

		private static void PauseLocalService(string serviceName)
		{
			using (var sc = new ServiceController(serviceName))
			{
				if (sc.Status == ServiceControllerStatus.Running)
					sc.Pause();
				sc.WaitForStatus(ServiceControllerStatus.Paused);
			}
		}

		/// <summary>
		/// True when this machine has a service for this instance (by service or display name).
		/// </summary>
		/// <summary>
		/// The server's configured authentication mode: Windows only, or mixed (SQL Server logins allowed too).
		/// </summary>
		public Authentication GetServerAuthenticationModeConfiguration()
		{
			using (Database db = GetMasterDatabase())
			using (Connection conn = db.CreateConnection())
			using (Command cmd = conn.CreateCommand())
				return (int)cmd.ExecuteScalar("SELECT CAST(SERVERPROPERTY(N'IsIntegratedSecurityOnly') AS int)") == 1 ? Authentication.Windows : Authentication.Sql;
		}

		/// <summary>
		/// Whether the TCP/IP protocol is enabled in the instance's network configuration.
		/// </summary>
		public bool GetTCPIPEnabled()
		{
			using (Database db = GetMasterDatabase())
			using (Connection conn = db.CreateConnection())
			using (Command cmd = conn.CreateCommand())
				return cmd.ExecuteScalar(@"SELECT CAST([value_data] AS int) FROM [sys].[dm_server_registry] WHERE [registry_key] LIKE N'%\SuperSocketNetLib\Tcp' AND [value_name] = N'Enabled'") as int? == 1;
		}

		public bool IsValidLocalSQLService()
		{
			return ServiceController.GetServices().Any(sc =>
				sc.DisplayName.Equals(this.ServiceName, StringComparison.OrdinalIgnoreCase) ||
				sc.ServiceName.Equals(string.IsNullOrEmpty(this.InstanceName) ? "MSSQLSERVER" : "MSSQL$" + this.InstanceName, StringComparison.OrdinalIgnoreCase));
		}

		public bool IsLocalSQLServiceRunning()
		{
			return GetServiceState(this.ServiceName, ".") == ServiceControllerStatus.Running;
		}

		public static bool IsLocalSQLBrowserServiceRunning()
		{
			return GetServiceState("SQL Server Browser", ".") == ServiceControllerStatus.Running;
		}

		/// <summary>
		/// The executable of a local service, from its ImagePath in the registry, without quotes
		/// or arguments.
		/// </summary>
		private string GetServiceExecutable(string serviceName)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + serviceName))
			{
				string imagePath = key == null ? null : key.GetValue("ImagePath") as string;
				if (string.IsNullOrEmpty(imagePath))
					return null;
				imagePath = System.Environment.ExpandEnvironmentVariables(imagePath.Trim());
				if (imagePath.StartsWith("\""))
					return imagePath.Substring(1, imagePath.IndexOf('"', 1) - 1);
				int exe = imagePath.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
				return exe < 0 ? imagePath : imagePath.Substring(0, exe + 4);
			}
		}

		/// <summary>
		/// The Binn folder of this instance, from the SQL Server setup keys in the registry.
		/// </summary>
		private string GetSQLBinnRoot()
		{
			string instance = string.IsNullOrEmpty(this.InstanceName) ? "MSSQLSERVER" : this.InstanceName;
			using (RegistryKey names = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL"))
			{
				string instanceId = names == null ? null : names.GetValue(instance) as string;
				if (string.IsNullOrEmpty(instanceId))
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "No SQL Server instance named “{0}” is installed on this machine.", instance));
				using (RegistryKey setup = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\" + instanceId + @"\Setup"))
					return setup == null ? null : setup.GetValue("SQLBinRoot") as string;
			}
		}

		#endregion

		/// <summary>
		/// True when the Windows firewall has a rule of that name.
		/// </summary>
		private static bool HasFirewallException(string ruleName)
		{
			ProcessStartInfo pi = new ProcessStartInfo()
			{
				FileName = "netsh.exe",
				Arguments = string.Format("advfirewall firewall show rule name=\"{0}\"", StripQuotes(ruleName)),
				WindowStyle = ProcessWindowStyle.Hidden,
				UseShellExecute = false,
				RedirectStandardOutput = true
			};
			using (Process p = Process.Start(pi))
			{
				p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return p.ExitCode == 0;
			}
		}

		/// <summary>
		/// The instances named in a SQL Server Browser reply ("ServerName;X;InstanceName;Y;...;Version;V;...;;"),
		/// as "server\instance" (or "server" for the default instance), whose version is at least minVersion.
		/// </summary>
		private static string[] SQLServerInstance(string[] response, Version minVersion)
		{
			var result = new List<string>();
			string server = null, instance = null;
			Version version = null;
			for (int i = 0; i + 1 < response.Length; i += 2)
			{
				string name = response[i], value = response[i + 1];
				if (name.Length == 0)
				{
					i--; // ";;" ends one instance
					continue;
				}
				if (name.Equals("ServerName", StringComparison.OrdinalIgnoreCase))
				{
					server = value;
					instance = null;
					version = null;
				}
				else if (name.Equals("InstanceName", StringComparison.OrdinalIgnoreCase))
					instance = value;
				else if (name.Equals("Version", StringComparison.OrdinalIgnoreCase))
				{
					Version.TryParse(value, out version);
					if (server != null && (minVersion == null || (version != null && version >= minVersion)))
						result.Add(string.IsNullOrEmpty(instance) || instance.Equals("MSSQLSERVER", StringComparison.OrdinalIgnoreCase) ? server : server + "\\" + instance);
				}
			}
			return result.ToArray();
		}

		private static void DeleteDirectoryRecursive(string path)
		{
			if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
				Directory.Delete(path, true);
		}

		#region Backup files

		/// <summary>
		/// Lists the logical data and log file names held in a backup file.
		/// </summary>
		private void GetBackupLogicalFileInfo(string backupFilePath, List<string> dataFiles, List<string> logFiles)
		{
			using (Database master = GetMasterDatabase())
			using (Connection connection = master.CreateConnection())
			using (Command command = connection.CreateCommand())
			{
				command.SetParameter("backupFilePath", backupFilePath);
				using (Reader reader = command.ExecuteQuery("RESTORE FILELISTONLY FROM DISK = @backupFilePath"))
				{
					while (reader.Read())
					{
						string logicalName = reader.GetString(0);
						reader.GetString(1);
						if (reader.GetString(2) == "L")
							logFiles.Add(logicalName);
						else
							dataFiles.Add(logicalName);
					}
				}
			}
		}

		/// <summary>
		/// Maps each logical data file name to "path\{logical}_{key}.MDF" (.NDF after the first).
		/// </summary>
		private static Dictionary<string, string> GenerateUniqueDataFileNames(List<string> dataFiles, string dataPath, string uniqueKey)
		{
			return dataFiles.Select((name, index) => new { name, index }).ToDictionary(f => f.name,
				f => Path.Combine(dataPath, string.Format(CultureInfo.InvariantCulture, "{0}_{1}.{2}", f.name, uniqueKey, f.index == 0 ? "MDF" : "NDF")));
		}

		/// <summary>
		/// Maps each logical log file name to "path\{logical}_{key}.LDF".
		/// </summary>
		private static Dictionary<string, string> GenerateUniqueLogFileNames(List<string> logFiles, string logPath, string uniqueKey)
		{
			return logFiles.ToDictionary(name => name,
				name => Path.Combine(logPath, string.Format(CultureInfo.InvariantCulture, "{0}_{1}.LDF", name, uniqueKey)));
		}

		#endregion

		/// <summary>
		/// Creates a database from its file specifications, with the collation (ServerDefault
		/// leaves it to the server), cross-database chaining and trustworthy set, a database
		/// master key when a password is given, and the GUID kept as Sage.Common.DatabaseGuid.
		/// </summary>
		public Database CreateDatabase(string name, List<FileSpecification> dataFiles, FileSpecification logFile, Collation collation, bool chaining, bool trustworthy, string masterEncryptionKey, Guid databaseGuid, ProgressControl progressController = null)
		{
			string statement = string.Format(CultureInfo.InvariantCulture, "CREATE DATABASE [{0}] ON {1} LOG ON {2}",
				name.EscapeBrackets(), string.Join(", ", dataFiles.Select(f => f.SQLString())), logFile.SQLString());
			if (collation != Collation.ServerDefault)
				statement += " COLLATE " + collation;
			statement += string.Format(CultureInfo.InvariantCulture, "; ALTER DATABASE [{0}] SET DB_CHAINING {1}; ALTER DATABASE [{0}] SET TRUSTWORTHY {2};",
				name.EscapeBrackets(), chaining ? "ON" : "OFF", trustworthy ? "ON" : "OFF");

			using (Database master = GetMasterDatabase())
				master.ExecuteNonQuery(statement, progressController);

			WaitForDatabaseReady(name, 1000, 60000);
			Database database = GetDatabase(name);
			if (!string.IsNullOrEmpty(masterEncryptionKey))
				using (Connection connection = database.CreateConnection())
				using (Command command = connection.CreateCommand())
				{
					command.SetParameter("password", masterEncryptionKey);
					command.ExecuteNonQuery("DECLARE @statement nvarchar(max) = N'CREATE MASTER KEY ENCRYPTION BY PASSWORD = ' + QUOTENAME(@password, N''''); EXEC (@statement);", progressController);
				}
			database.SetExtendedProperty("Sage.Common.DatabaseGuid", databaseGuid.ToString());
			return database;
		}
	}
}
