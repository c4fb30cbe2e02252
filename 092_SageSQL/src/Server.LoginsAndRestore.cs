using Sage.Diagnostics;
using Sage.ExtensionMethods;
using Sage.PersistentStorage.Interfaces;
using Sage.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;

namespace Sage.SQL
{
	public sealed partial class Server: IServer, IDisposable
	{
		#region Instance Methods

		public void CreateFirewallExceptionsForSQLServer(string productName)
		{
			if (!HasFirewallException(string.Format("{0} - {1}", productName, InstanceName)))
			{
				// Allows inbound connections to the SQL Server process of this instance.
				string processPath = Path.Combine(GetSQLBinnRoot(), "sqlservr.exe");

				ProcessStartInfo pi = new ProcessStartInfo()
				{
					FileName = "netsh.exe",
					Arguments = string.Format("advfirewall firewall add rule name=\"{0} - {1}\" dir=in action=allow program=\"{2}\" enable=yes", StripQuotes(productName), StripQuotes(InstanceName), processPath),
					WindowStyle = ProcessWindowStyle.Hidden
				};

				using (Process p = Process.Start(pi))
					p.WaitForExit();
			}

			// Add "Allow network access to SQL Server Browser" firewall rule.  This allows the client to dynamically
			// discover named instances of SQL Server.  Without this the client would have to either configure SQL 
			// Server with a static TCP port or would have to specify the TCP port explicitly in the database connection's 
			// data source.  Even then the client would need to know the server name (or ip address) and port of the
			// named instance, presumably as configured in SQL server.
			if (!HasFirewallException(string.Format("{0} SQL Server Browser", productName)))
			{
				string processPath = this.GetServiceExecutable("SQLBrowser");

				ProcessStartInfo pi = new ProcessStartInfo()
				{
					FileName = "netsh.exe",
					Arguments = string.Format("advfirewall firewall add rule name=\"{0} SQL Server Browser\" dir=in action=allow program=\"{1}\" enable=yes", StripQuotes(productName), processPath),
					WindowStyle = ProcessWindowStyle.Hidden
				};

				using (Process p = Process.Start(pi))
					p.WaitForExit();
			}
		}

		public void DeleteFirewallExceptionsForSQLServer(string productName)
		{
			string instance = this.InstanceName;

			if (HasFirewallException(string.Format("{0} - {1}", productName, instance)))
			{
				string processPath = Path.Combine(GetSQLBinnRoot(), "sqlservr.exe");
				ProcessStartInfo pi = new ProcessStartInfo()
				{
					FileName = "netsh.exe",
					Arguments = string.Format("advfirewall firewall delete rule name=\"{0} - {1}\" program=\"{2}\"", StripQuotes(productName), StripQuotes(instance), processPath),
					WindowStyle = ProcessWindowStyle.Hidden
				};

				using (Process p = Process.Start(pi))
					p.WaitForExit();
			}

			if (HasFirewallException(string.Format("{0} SQL Server Browser", productName)))
			{
				string processPath = GetServiceExecutable("SQLBrowser");

				ProcessStartInfo pi = new ProcessStartInfo()
				{
					FileName = "netsh.exe",
					Arguments = string.Format("advfirewall firewall delete rule name=\"{0} SQL Server Browser\" program=\"{1}\"", StripQuotes(productName), processPath),
					WindowStyle = ProcessWindowStyle.Hidden
				};

				using (Process p = Process.Start(pi))
					p.WaitForExit();
			}
		}

		private static string StripQuotes(string value)
		{
			return value == null ? null : value.Replace("\"", string.Empty);
		}

		/// <summary>
		/// Returns the maximum amount of memory, in megabytes, that the server is configured to use.
		/// </summary>
		/// <returns>int</returns>
		public int GetSQLMemorySize()
		{
			// When this setting is present, the server is never queried and the result is
			// Int32.MaxValue.
			if (Sage.GlobalSettings.Application.IsSet("SimulateCrazySQLRAM"))
				return Int32.MaxValue; // dev wants to crash SQL
			using (Database db = GetMasterDatabase())
			using (Connection conn = db.CreateConnection())
			using (Command cmd = conn.CreateCommand())
				return (int)cmd.ExecuteScalar("SELECT [value] FROM sys.configurations WHERE [Name] = N'max server memory (MB)'");
		}

		public void SetSQLMemorySize(int megaBytes, bool restart = true)
		{
			using (Database db = GetMasterDatabase())
			using (Connection conn = db.CreateConnection())
			using (Command cmd = conn.CreateCommand())
				cmd.ExecuteNonQuery(string.Format(@"
EXEC sys.sp_configure N'show advanced options', N'1';
RECONFIGURE WITH OVERRIDE;
EXEC sys.sp_configure N'max server memory (MB)', N'{0}';
RECONFIGURE WITH OVERRIDE;
EXEC sys.sp_configure N'show advanced options', N'0';
RECONFIGURE WITH OVERRIDE;
", megaBytes));
			// A restart goes through the local service controller, so it is only done when the
			// server runs on this machine.
			if (restart && IsServerLocal())
			{
				StopLocalSQLService();
				StartLocalSQLService();
			}
		}

		public int GetServerMemorySize()
		{
			using (Database db = GetMasterDatabase())
			using (Connection conn = db.CreateConnection())
			using (Command cmd = conn.CreateCommand())
				return (int)cmd.ExecuteScalar("SELECT CAST([total_physical_memory_kb]/1024 AS int) FROM [sys].[dm_os_sys_memory]");
		}

		/// <summary>
		/// Determines if a server login is exclusive (only used for this product).
		/// </summary>
		/// <param name="login">String representing login.</param>
		/// <param name="product">String representing product.</param>
		/// <returns>bool</returns>
		public bool IsServerLoginExclusiveToProduct(string login, string product)
		{
			// A server with no databases leaves the result true.
			bool result = true;

			//Loop through all databases on this instance.
			foreach (string db in EnumerateDatabases())
				using (IDatabase sqlDb = GetIDatabase(db))
				{
					//We only care about checking other databases, not our own product's metadata db.
					string databaseType = sqlDb.GetDatabaseType();
					// A database with no type, or with a type other than product, is checked.
					// Databases of the same product are skipped.
					if (string.IsNullOrEmpty(databaseType) || !databaseType.Equals(product, StringComparison.OrdinalIgnoreCase))
						using (IConnection conn = sqlDb.CreateIConnection())
						{
							// The lambda sets the captured result. The loop can only stop after
							// the transaction callback has returned, so the break is placed here.
							conn.UseITransaction((transaction) =>
							{
								using (Command cmd = (transaction.CreateICommand() as Command))
								{
									cmd.SetParameter("@login", login);

									// The login is compared case-insensitively through UPPER. Any
									// user, group, certificate or key principal mapped to it marks
									// the login as shared.
									int count = (int)cmd.ExecuteScalar("SELECT COUNT(*) FROM sys.database_principals WHERE [type] IN ('U', 'S', 'G', 'C', 'K') AND UPPER(SUSER_SNAME([sid])) = UPPER(@login)");
									if (count > 0)
										result = false;
								}
							});

							if (!result)
								break; //We can stop, calling application is only concerned with a false result.
						}
				}

			return result;
		}

		public List<Login> GetServerLogins()
		{
			List<Login> results = new List<Login>();

			using (Database db = GetMasterDatabase())
			using (Connection conn = db.CreateConnection())
			using (Command cmd = conn.CreateCommand())
			using (Reader reader = cmd.ExecuteQuery(@"
SELECT
	[Logins].[name] [Name],
	CAST(CASE WHEN ([Roles].[name] IS NOT NULL) THEN 1 ELSE 0 END AS bit) [IsSysAdmin],
    CAST(CASE WHEN ([Logins].[type] = 'U') THEN 1 ELSE 0 END AS bit) [IntegratedSecurity]
FROM sys.server_principals [Logins]
LEFT JOIN sys.server_role_members ON sys.server_role_members.member_principal_id = [Logins].[principal_id]
LEFT JOIN sys.server_principals [Roles] ON [Roles].[principal_id] = sys.server_role_members.[role_principal_id] AND [Roles].[type] = N'R' AND [Roles].[name] = N'sysadmin'
WHERE [Logins].[type] IN (N'U', N'S') AND [Logins].[name] NOT LIKE N'%##%' AND [Logins].[name] NOT LIKE N'NT SERVICE%' AND [Logins].[name] NOT LIKE N'NT AUTHORITY%' AND [Logins].[name] NOT IN (N'NT AUTHORITY\SYSTEM',N'sa',N'SageApplicationTelemetry')
ORDER BY [Logins].[name]
"))
			{
				if (reader.HasRows)
					while (reader.Read())
					{
						Login ld = new Login();
						ld.Name = reader.GetString(0);
						ld.IsSysAdmin = reader.GetBoolean(1);
						ld.IntegratedSecurity = reader.GetBoolean(2);
						results.Add(ld);
					}
			}

			return results;
		}

		#endregion
		#region Factory Members

		/// <summary>
		/// MS SQL Server answers a broadcast over the LAN with its instance names. Each instance name also contains with it the version and
		/// the port# on which each instance is running.
		/// </summary>
		public static string[] FindSQLServers(int UDPTimeout, Version minVersion)
		{
			List<string> serverList = new List<string>();

			// Open a socket
			using (Socket sqlSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
			{
				sqlSocket.EnableBroadcast = true;
				sqlSocket.ReceiveTimeout = UDPTimeout;

				try
				{
					// Send the special character to SQL Server's broadcasting port.
					// This character tells SQL Server to give back its IP and instance name via the broadcasting mechanism.
					byte[] sendData = new byte[] { 0x02 };
					// Port 1434 is the SQL Server Browser's UDP port. Sending to
					// IPAddress.Broadcast reaches only the local subnet.
					IPEndPoint broadcastEP = new IPEndPoint(IPAddress.Broadcast, 1434);

					sqlSocket.SendTo(sendData, broadcastEP);

					int sqlDockerResult = 0;
					// 65536 bytes holds the largest possible UDP datagram, so a reply is never cut
					// short.
					byte[] packet = new byte[65536];

					do
					{
						// Receive blocks until ReceiveTimeout runs out. When no more replies
						// arrive, the loop ends through the SocketException below, not through a
						// zero return.
						sqlDockerResult = sqlSocket.Receive(packet);

						// Process the server(s) response(s).
						string[] response = Encoding.ASCII.GetString(packet, 3, BitConverter.ToInt16(packet, 1)).Split(';');
						string[] svrs = SQLServerInstance(response, minVersion);
						if (svrs.Length > 0)
							serverList.AddRange(svrs);
					} while (sqlDockerResult != 0);
				}
				catch (SocketException socketException)
				{
					switch (socketException.ErrorCode)
					{
						// 10060 is a receive timeout, which is the normal end of the reply loop.
						// 10065 means no route to the host. Both leave serverList with whatever
						// was already collected, which may be empty. Any other socket error
						// propagates.
						case 10060:
						case 10065:
							// These are to be expected if there are no instances found or the host is not found, in which case no servers were found
							// by the provided hostname or IP address.
							break;
						default:
							throw;
					}
				}

				return serverList.ToArray();
			}
		}

		public static IEnumerable<string> GetLocalSQLServers
		{
			get { return EnumerateLocalSQLServers(); }
		}

		public static List<string> EnumerateLocalSQLServers()
		{
			List<string> machines = new List<string>();

			//Loop through all local services.
			foreach (ServiceController sc in ServiceController.GetServices())
			{
				//If the service is named with MSSQL$, that is one instance... or the default MSSQLSERVER instance.
				if (sc.ServiceName.StartsWith("MSSQL$", StringComparison.OrdinalIgnoreCase) || sc.ServiceName.Equals("MSSQLSERVER", StringComparison.OrdinalIgnoreCase))
				{
					// A named instance service "MSSQL$X" splits into two parts. "MSSQLSERVER" has
					// no '$', yields one part and maps to the bare machine name.
					string[] serviceInstanceName = sc.ServiceName.Split('$');
					if (serviceInstanceName.Length == 2)
					{
						string instance = serviceInstanceName[1];

						machines.Add(string.Format("{0}\\{1}", System.Environment.MachineName, instance));
					}
					else //MSSQLSERVER is default instance
						machines.Add(System.Environment.MachineName);
				}
			}

			// The override entry is appended after the discovered instances and is not checked for
			// duplicates.
			if (Sage.GlobalSettings.Shared.IsSet("EnumerateLocalSQLServers_Override"))
				machines.Add(Sage.GlobalSettings.Shared.GetSetting("EnumerateLocalSQLServers_Override"));

			return machines;
		}

		public static List<string> EnumerateRemoteSQLServers(string machineName)
		{
			List<string> machines = new List<string>();

			//Loop through all services.
			foreach (ServiceController sc in ServiceController.GetServices(machineName))
			{
				//If the service is named with MSSQL$, that is one instance... or the default MSSQLSERVER instance.
				if (sc.ServiceName.StartsWith("MSSQL$", StringComparison.OrdinalIgnoreCase) || sc.ServiceName.Equals("MSSQLSERVER", StringComparison.OrdinalIgnoreCase))
				{
					string[] serviceInstanceName = sc.ServiceName.Split('$');
					if (serviceInstanceName.Length == 2)
					{
						string instance = serviceInstanceName[1];

						machines.Add(string.Format("{0}\\{1}", machineName, instance));
					}
					else //MSSQLSERVER is default instance
						machines.Add(machineName);
				}
			}

			return machines;
		}

		public static List<string> EnumerateRunningLocalSQLServers()
		{
			List<string> machines = new List<string>();

			//Loop through all local services.
			foreach (ServiceController sc in ServiceController.GetServices())
			{
				//If the service is named with MSSQL$, that is one instance... or the default MSSQLSERVER instance.
				if (sc.ServiceName.StartsWith("MSSQL$", StringComparison.OrdinalIgnoreCase) || sc.ServiceName.Equals("MSSQLSERVER", StringComparison.OrdinalIgnoreCase))
				{
					ServiceControllerStatus status = sc.Status;
					// Pending starts and continues count as running, because the instance is about
					// to accept connections.
					if
					(
						status == ServiceControllerStatus.Running ||
						status == ServiceControllerStatus.StartPending ||
						status == ServiceControllerStatus.ContinuePending
					)
					{

						string[] serviceInstanceName = sc.ServiceName.Split('$');
						if (serviceInstanceName.Length == 2)
						{
							string instance = serviceInstanceName[1];

							machines.Add(string.Format("{0}\\{1}", System.Environment.MachineName, instance));
						}
						else //MSSQLSERVER is default instance
							machines.Add(System.Environment.MachineName);
					}
				}
			}

			return machines;
		}

		#endregion
		#region Properties

		/// <summary>
		/// The sql database server's name.
		/// </summary>
		/// <remarks>
		/// The host name, server name \ instance name, or ip address with optional TCP or NP protocol prefix (delimited by comma).
		/// </remarks>
		public string DataSource { get; set; }

		public string UserName { get; set; }

		public string Password { get; set; }

		public Language CurrentLanguage { get; private set; }

		public Language ResolvedLanguage { get; internal set; }

		public string DefaultDatabaseName { get; set; }

		#endregion
		#region IServer Members

		/// <summary>
		/// Returns a Database object that does not reference a specific database,
		/// this can be used to create connections on which transactions can be
		/// executed against when you aren't sure which specific database you intend to connect to.
		/// </summary>
		public Database GetDefaultDatabase()
		{
			Database defaultDB = new Database(this, DefaultDatabaseName);

			// The lock guards the shared databases list while the new instance is added.
			lock (databases) databases.Add(defaultDB);

			return defaultDB;
		}

		public Database GetMasterDatabase()
		{
			return GetSystemDatabase(SystemDatabase.Master);
		}

		public Database GetSystemDatabase(SystemDatabase database)
		{
			return GetDatabase(database.SQLString());
		}

		public IDatabase GetIDatabase()
		{
			return GetDefaultDatabase();
		}

		/// <summary>
		/// Returns a Database object for working with a specific database.
		/// </summary>
		/// <param name="name">The database to which your interested in connecting.</param>
		public Database GetDatabase(string name)
		{
			Database sqlDB = new Database(this, name);

			lock (databases) databases.Add(sqlDB);

			return sqlDB;
		}

		public IDatabase GetIDatabase(string name)
		{
			return GetDatabase(name);
		}
		#region Login Management

		public bool HasLogin(string loginName)
		{
			using (Database system = GetMasterDatabase())
			using (Connection sysCon = system.CreateConnection())
			using (Command command = sysCon.CreateCommand())
			{
				command.SetParameter("@name", loginName);
				// Only users and SQL logins (U, S) count here. Windows groups (G) are checked by
				// HasLoginGroup. Both compare names case-insensitively.
				return (bool)command.ExecuteScalar("IF (EXISTS(SELECT * from [sys].[server_principals] WHERE UPPER([name]) = UPPER(@name) AND [type] in (N'U',N'S'))) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit)");
			}
		}

		public bool HasLoginGroup(string loginName)
		{
			using (Database system = GetMasterDatabase())
			using (Connection sysCon = system.CreateConnection())
			using (Command command = sysCon.CreateCommand())
			{
				command.SetParameter("@name", loginName);
				return (bool)command.ExecuteScalar("IF (EXISTS(SELECT * from [sys].[server_principals] WHERE UPPER([name]) = UPPER(@name) AND [type] in (N'G'))) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit)");
			}
		}

		public string CurrentLogin()
		{
			using (Database system = GetMasterDatabase())
			using (Connection sysCon = system.CreateConnection())
			using (Command command = sysCon.CreateCommand())
				return (string)command.ExecuteScalar("SELECT [name] FROM [sys].[server_principals] WHERE [sid] = SUSER_SID()");
		}

		/// <summary>
		/// Create a new login
		/// </summary>
		/// <param name="name">Name of the login to create</param>
		/// <param name="authentication">Type of authentication used by login</param>
		/// <param name="password">Password, not required for Windows authentication</param>
		/// <param name="progressController">Optional progress control for the command.</param>
		/// <returns>Number of rows affected</returns>
		public int CreateLogin(string name, Authentication authentication, string password = null, ProgressControl progressController = null)
		{
			using (Database system = GetMasterDatabase())
			using (Connection sysCon = system.CreateConnection())
			using (Command command = sysCon.CreateCommand())
				switch (authentication)
				{
					case Authentication.Windows:
						// DDL cannot take parameters, so the name is escaped for use inside
						// brackets. A login created with FROM WINDOWS takes no password.
						return command.ExecuteNonQuery(string.Format(CultureInfo.InvariantCulture, "CREATE LOGIN [{0}] FROM WINDOWS", name.EscapeBrackets()), progressController);
					default:
						// The password is embedded in an N'...' literal, so its quotes are
						// escaped. CHECK_POLICY = OFF skips the Windows password policy.
						return command.ExecuteNonQuery(string.Format(CultureInfo.InvariantCulture, "CREATE LOGIN [{0}] WITH PASSWORD = N'{1}', CHECK_POLICY = OFF", name.EscapeBrackets(), password.EscapeQuotes()), progressController);

				}
		}

		public int DropLogin(string name, ProgressControl progressController = null)
		{
			using (Database system = GetMasterDatabase())
			using (Connection sysCon = system.CreateConnection())
			using (Command command = sysCon.CreateCommand())
				return command.ExecuteNonQuery(string.Format(CultureInfo.InvariantCulture, "DROP LOGIN [{0}]", name.EscapeBrackets()), progressController);
		}

		/// <summary>
		/// Returns the original login name, which may be different from the
		/// current user if the user has impersonated another login.
		/// </summary>
		public string OriginalLogin(ProgressControl progressController = null)
		{
			using (Database system = GetMasterDatabase())
			using (Connection sysCon = system.CreateConnection())
			using (Command command = sysCon.CreateCommand())
				return (string)command.ExecuteScalar("SELECT [name] FROM [sys].[server_principals] WHERE [sid] = SUSER_SID(ORIGINAL_LOGIN())", progressController);
		}

		#endregion

		public int ProcessorCount(ProgressControl progressController = null)
		{
			using (Database system = GetMasterDatabase())
			using (Connection sysCon = system.CreateConnection())
			using (Command command = sysCon.CreateCommand())
				return (int)command.ExecuteScalar("SELECT CAST([cpu_count] AS [int]) FROM [sys].[dm_os_sys_info]", progressController);
		}
		#region Backup/Restore

		/// <summary>
		/// Constructs a uniqueidentifier value that is ordered sequentially. For a given computer, the algorithm uses the system clock and the computer's Ethernet address to guarantee that the uniqueidentifier values are distinct.
		/// </summary>
		/// <remarks>
		/// Because of how SQL Server sorts uniqueidentifier values, the order of the bytes is swapped so that sorting
		/// on the server follows the order in which the values were created.
		/// </remarks>
		public static Guid NewSequentialGuid()
		{
			Guid guid;
			UuidCreateSequential(out guid);
			byte[] g = guid.ToByteArray();
			// Guid.ToByteArray stores the first three fields (4, 2 and 2 bytes) little-endian.
			// Reversing each group in place flips those fields' byte order before the Guid is
			// rebuilt, while the last 8 bytes stay as they are.
			Array.Reverse(g, 0, 4);
			Array.Reverse(g, 4, 2);
			Array.Reverse(g, 6, 2);
			return new Guid(g);
		}

		/// <summary>
		/// Restores a database from a backup file.
		/// </summary>
		/// <param name="backupFilePath">The path to the data file to be restored</param>
		/// <param name="databaseName">The database name to assign to the restored database</param>
		/// <param name="replace">Replace a database with the same name if it exists</param>
		/// <param name="forceClientDisconnect">If the database is currently in use, the function can optionally have the clients disconnect in order to restore the database</param>
		/// <param name="applyOptions">Applies database options to restored database.</param>
		/// <returns>The restored database upon success</returns>
		public Database RestoreDatabase(string backupFilePath, string databaseName, bool replace, bool forceClientDisconnect, bool applyOptions = true)
		{
			// I need to know the default paths for SQL databases on the fly.
			string dataPath = DetermineDefaultDataFileLocation();
			string logPath = DetermineDefaultLogFileLocation();
			return RestoreDatabase(backupFilePath, databaseName, dataPath, logPath, replace, forceClientDisconnect, applyOptions);
		}

		/// <summary>
		/// Restores a database from a backup file.
		/// </summary>
		/// <param name="backupFilePath">The path to the data file to be restored</param>
		/// <param name="databaseName">The database name to assign to the restored database</param>
		/// <param name="dataPath">The directory path on the server where the data file will be placed</param>
		/// <param name="logPath">The directory path on the server where the log file will be placed</param>
		/// <param name="replace">Replace a database with the same name if it exists</param>
		/// <param name="forceClientDisconnect">If the database is currently in use, the function can optionally have the clients disconnect in order to restore the database</param>
		/// <param name="applyOptions">Applies database options to restored database.</param>
		/// <returns>The restored database upon success</returns>
		public Database RestoreDatabase(string backupFilePath, string databaseName, string dataPath, string logPath, bool replace, bool forceClientDisconnect, bool applyOptions = true)
		{
			// Pooled connections held by this process would keep the target database in use and
			// block RESTORE, so all pools are flushed first.
			SqlConnection.ClearAllPools(); // Drop active connections

			List<string> dataFiles = new List<string>();
			List<string> logFiles = new List<string>();
			GetBackupLogicalFileInfo(backupFilePath, dataFiles, logFiles);

			// The key is a new GUID with its dashes removed and upper-cased: 32 hex characters. It
			// is shared by all data and log file names of this restore.
			string uniqueKey = Guid.NewGuid().ToString().Replace("-", string.Empty).ToUpper();
			Dictionary<string, string> dataNames = GenerateUniqueDataFileNames(dataFiles, dataPath, uniqueKey);
			Dictionary<string, string> logNames = GenerateUniqueLogFileNames(logFiles, logPath, uniqueKey);

			using (Database defaultDB = GetMasterDatabase())
			using (Connection connection = defaultDB.CreateConnection())
			using (Command command = connection.CreateCommand())
			{
				// The cursor kills every session on the target database except those of sa and of
				// the login running this command, so this connection is never killed. The name is
				// matched exactly against sys.databases.
				if (forceClientDisconnect)
				{
					command.SetParameter("DatabaseName", databaseName);
					command.ExecuteNonQuery(@"
DECLARE [CR:Security.KillNonSA] CURSOR LOCAL FOR
    SELECT
        [sys].[sysprocesses].[spid]
    FROM [sys].[sysprocesses]
    JOIN [sys].[databases] on [sys].[databases].[database_id] = [sys].[sysprocesses].[dbid]
    JOIN [sys].[syslogins] on [sys].[syslogins].[sid] = [sys].[sysprocesses].[sid]
    WHERE [sys].[syslogins].[name] != N'sa' AND [sys].[syslogins].[name] != SUSER_SNAME(SUSER_SID()) AND [sys].[databases].[name] = @DatabaseName

DECLARE @spid int

OPEN [CR:Security.KillNonSA]
FETCH NEXT FROM [CR:Security.KillNonSA] INTO @spid
WHILE (@@FETCH_STATUS = 0)
BEGIN
    DECLARE @statement nvarchar(max) = N'KILL ' + CAST(@spid AS nvarchar(max)) + N';'
    EXEC (@statement)
    FETCH NEXT FROM [CR:Security.KillNonSA] INTO @spid
END
CLOSE [CR:Security.KillNonSA]
DEALLOCATE [CR:Security.KillNonSA]
");
					// DatabaseName must not remain on the command, because the RESTORE below uses
					// its own parameters on the same command.
					command.ClearParameters();
				}

				command.SetParameter("backupFilePath", backupFilePath);
				// The RESTORE clauses end in a comma here. The optional REPLACE and the MOVE list
				// that follow must continue the same WITH list.
				string statement = string.Format(CultureInfo.InvariantCulture, "RESTORE DATABASE [{0}] FROM DISK = @backupFilePath WITH FILE = 1, NOUNLOAD,", databaseName.EscapeBrackets());

				if (replace) statement += "REPLACE, ";

				List<string> movements = new List<string>();
				foreach (string dataFile in dataFiles)
				{
					// Data and log moves share one counter, movements.Count, so parameter names
					// never collide. With two data files and one log file this gives
					// SourceFile0/DestFile0, SourceFile1/DestFile1 and SourceFile2/DestFile2.
					string sourceParameterName = string.Format(CultureInfo.InvariantCulture, "SourceFile{0}", movements.Count);
					command.SetParameter(sourceParameterName, dataFile);

					string destParameterName = string.Format(CultureInfo.InvariantCulture, "DestFile{0}", movements.Count);
					// Each logical file name is moved to the unique physical path generated above.
					// This keeps the restore from overwriting the files of a database that already
					// uses the same logical names.
					command.SetParameter(destParameterName, dataNames[dataFile]);

					movements.Add(string.Format(CultureInfo.InvariantCulture, "MOVE @{0} TO @{1}", sourceParameterName, destParameterName));
				}

				foreach (string logFile in logFiles)
				{
					string sourceParameterName = string.Format(CultureInfo.InvariantCulture, "SourceFile{0}", movements.Count);
					command.SetParameter(sourceParameterName, logFile);

					string destParameterName = string.Format(CultureInfo.InvariantCulture, "DestFile{0}", movements.Count);
					command.SetParameter(destParameterName, logNames[logFile]);

					movements.Add(string.Format(CultureInfo.InvariantCulture, "MOVE @{0} TO @{1}", sourceParameterName, destParameterName));
				}

				statement += string.Join("," + System.Environment.NewLine, movements.ToArray());
				command.ExecuteNonQuery(statement);

				// RESTORE can return before the database accepts connections, so the calls that
				// follow wait until it is ready.
				WaitForDatabaseReady(databaseName, 1000, 60000);
				Database result = GetDatabase(databaseName);

				if (applyOptions)
				{
					//set db owner to sa so it will be properly attached:
					result.ExecuteNonQuery(@"
DECLARE @statement nvarchar(max)
SELECT @statement = 'ALTER AUTHORIZATION ON DATABASE::['+REPLACE(DB_NAME(),N']',N']]')+'] TO [sa]'
EXEC (@statement)");

					result.ExecuteNonQuery(@"
DECLARE @Statement NVARCHAR(MAX)
SET @Statement = N'ALTER DATABASE ['+REPLACE(DB_NAME(),N']',N']]')+'] SET TRUSTWORTHY ON'
EXEC (@Statement)");
					//enable built in CLR:					
					result.ExecuteNonQuery(@"
EXEC sp_configure 'show advanced options' , '1';
reconfigure with override;
EXEC sp_configure 'clr enabled' , '1';
reconfigure with override;");
				}
				return result;
			}
		}

		public Database RestoreWithDatabaseDirectory(string zipFile, string tempExtractionPath, string databaseName, string dataPath, string logPath, bool replace, bool forceClientDisconnect, DateTime timeStamp)
		{
			// ExtractToDirectory throws if a file with an entry's name already exists at the
			// target.
			ZipFile.ExtractToDirectory(zipFile, tempExtractionPath);
			string backupFile = Path.Combine(tempExtractionPath, databaseName + ".bak");

			// The suffix format is _yyMMdd_HHmmss with the invariant culture. The existing
			// database and its directory are both renamed with this same value, so the two stay
			// paired.
			string timestampValue = databaseName + timeStamp.ToString("_yyMMdd_HHmmss", CultureInfo.InvariantCulture);

			// The existing database is renamed out of the way before the restore. The restore then
			// creates a new database under the original name instead of overwriting the old one.
			if (DoesDatabaseExist(databaseName))
			{
                Console.WriteLine("Renaming existing database to " + timestampValue);
				RenameDatabase(databaseName, timestampValue);
			}

			Database d = RestoreDatabase(backupFile, databaseName, dataPath, logPath, replace, forceClientDisconnect);
			// The .bak file is deleted only after a successful restore. If the restore throws, the
			// file is left in the extraction folder.
			File.Delete(backupFile);

			//put away old existing database stuff:
			d.RenameDatabaseDirectory(timestampValue);

			//restore the new stuff:
			d.RestoreDatabaseDirectoryFromFolder(tempExtractionPath);
			return d;
		}

		public Database RestoreWithDatabaseDirectory(string zipFile, string databaseName, bool replace, bool forceClientDisconnect, DateTime timeStamp)
		{
			string dataPath = DetermineDefaultDataFileLocation();
			string logPath = DetermineDefaultLogFileLocation();
			string optionalTempFolder = Path.GetDirectoryName(zipFile);
			// The FILETIME number makes the folder name unique per timeStamp inside the zip's
			// directory. The finally block removes the folder and everything extracted into it,
			// whether or not the restore succeeds.
			optionalTempFolder = Path.Combine(optionalTempFolder, timeStamp.ToFileTimeUtc().ToString());

			try
			{
				Directory.CreateDirectory(optionalTempFolder);
				return RestoreWithDatabaseDirectory(zipFile, optionalTempFolder, databaseName, dataPath, logPath, replace, forceClientDisconnect, timeStamp);
			}
			finally
			{
				if (Directory.Exists(optionalTempFolder))
					Directory.Delete(optionalTempFolder, true);
			}
		}

		public void RenameDatabase(string databaseName, string newDatabaseName)
		{
			using (Database sqlDB = GetDatabase(databaseName))
			using (Database system = GetMasterDatabase())
			using (Connection connection = system.CreateConnection())
			using (Command command = connection.CreateCommand())
			{
				// Both names are escaped for the bracketed identifiers, because ALTER DATABASE
				// cannot take parameters.
				string statement = string.Format("ALTER DATABASE [{0}] MODIFY NAME = [{1}]", databaseName.EscapeBrackets(), newDatabaseName.EscapeBrackets());

				command.ExecuteNonQuery(statement);
			}
		}

		/// <summary>
		/// Returns the server's default data file location.
		/// </summary>
		public string DetermineDefaultDataFileLocation(ProgressControl progressController = null)
		{
			using (Database master = GetMasterDatabase())
			using (Connection connection = master.CreateConnection())
			using (Command command = connection.CreateCommand())
				return (string)command.ExecuteScalar(@"
DECLARE @DefaultFile nvarchar(512)
EXEC [master].[dbo].[xp_instance_regread] N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer', N'DefaultData', @DefaultFile OUTPUT

IF ((@DefaultFile is null) OR (@DefaultFile = N''))
BEGIN
    DECLARE @SQLDataRoot nvarchar(512)
    EXEC [master].[dbo].[xp_instance_regread] N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\Setup', N'SQLDataRoot', @SQLDataRoot OUTPUT
    SET @DefaultFile = @SQLDataRoot + N'\DATA'

    EXEC [master].[dbo].[xp_instance_regwrite] N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer', N'DefaultData', REG_SZ, @DefaultFile
END

SELECT @DefaultFile [File]
", progressController);
		}

		/// <summary>
		/// Returns the server's default log file location.
		/// </summary>
		public string DetermineDefaultLogFileLocation(ProgressControl progressController = null)
		{
			using (Database master = GetMasterDatabase())
			using (Connection connection = master.CreateConnection())
			using (Command command = connection.CreateCommand())
				return (string)command.ExecuteScalar(@"
DECLARE @DefaultLog nvarchar(512)
EXEC [master].[dbo].[xp_instance_regread] N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer', N'DefaultLog', @DefaultLog OUTPUT

IF ((@DefaultLog is null) OR (@DefaultLog = N''))
BEGIN
    DECLARE @SQLDataRoot nvarchar(512)
    EXEC [master].[dbo].[xp_instance_regread] N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\Setup', N'SQLDataRoot', @SQLDataRoot OUTPUT
    SET @DefaultLog = @SQLDataRoot + N'\DATA'

    EXEC [master].[dbo].[xp_instance_regwrite] N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer', N'DefaultLog', REG_SZ, @DefaultLog
END

SELECT @DefaultLog [Log]
", progressController);
		}

		public string DetermineDefaultBackupFileLocation(ProgressControl progressController = null)
		{
			using (Database master = GetMasterDatabase())
			using (Connection connection = master.CreateConnection())
			using (Command command = connection.CreateCommand())
				return (string)command.ExecuteScalar(@"DECLARE @DefaultFile nvarchar(512)
EXEC [master].[dbo].[xp_instance_regread] N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer', N'BackupDirectory', @DefaultFile OUTPUT

IF ((@DefaultFile is null) OR (@DefaultFile = N''))
BEGIN
    DECLARE @SQLDataRoot nvarchar(512)
    EXEC [master].[dbo].[xp_instance_regread] N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\Setup', N'SQLDataRoot', @SQLDataRoot OUTPUT
    SET @DefaultFile = @SQLDataRoot + N'\Backup'

    EXEC [master].[dbo].[xp_instance_regwrite] N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer', N'BackupDirectory', REG_SZ, @DefaultFile
END

SELECT @DefaultFile [Backup]
", progressController);
		}

		#endregion
		#region Startup Parameters

		/// <summary>
		/// Determines if the server is using explicit TCP ports, as opposed to dynamic ones.
		/// </summary>
		public bool IsServerConfiguredForExplicitTCPPorts(ProgressControl progressController = null)
		{
			using (Database master = GetMasterDatabase())
			using (Connection connection = master.CreateConnection())
			using (Command command = connection.CreateCommand())
			{
				string tcpPort = (string)command.ExecuteScalar(@"DECLARE @TcpPort nvarchar(512)
EXEC [master].[dbo].[xp_instance_regread] N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer\SuperSocketNetLib\Tcp\IPAll', N'TcpPort', @TcpPort OUTPUT
SELECT @TcpPort
", progressController);
				// A non-empty TcpPort under IPAll means a fixed port is set. A NULL or empty value
				// means dynamic ports.
				return !string.IsNullOrEmpty(tcpPort);
			}
		}

		public bool DoesDatabaseExist(string databaseName)
		{
			using (Database master = GetMasterDatabase())
			using (Connection connection = master.CreateConnection())
			using (Command command = connection.CreateCommand())
			{
				command.SetParameter("databaseName", databaseName);
				// The name is compared with the server's collation, with no UPPER applied.
				return (bool)command.ExecuteScalar("IF (EXISTS(SELECT * FROM [sys].[databases] WHERE [name] = @databaseName)) SELECT CAST(1 AS [bit]) ELSE SELECT CAST(0 as [bit])");
			}
		}

		#endregion
		#endregion
	}
}
