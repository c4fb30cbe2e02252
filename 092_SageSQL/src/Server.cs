/*
 * Wraps one SQL Server instance: it holds a connection string builder and runs instance-level
 * queries and administration against it. The static GetServer factories first build a throwaway
 * Server only to compute a per-server override settings file name. They create that file with
 * default content if it is missing, then build the real Server with the deserialized overrides.
 * Most query methods open the master database through GetMasterDatabase, then a connection and a
 * command, all disposed per call. The application-restriction methods keep an allow-list in a
 * Unicode XML file and also embed it as comment lines at the head of a server-wide logon trigger,
 * so the list can be read back from the server itself.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Management; // NOTE: This requires a reference to System.Management.
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using System.Text;
using Sage.Diagnostics;
using Sage.ExtensionMethods;
using Sage.SQL.Exceptions;

namespace Sage.SQL
{
	public sealed partial class Server : PersistentStorage.Interfaces.IServer, IDisposable
	{
		#region UUIDs
		/// <summary>
		/// Native call that fills a GUID; the int result is the RPC status code rather than an
		/// exception.
		/// </summary>
		[DllImport("rpcrt4.dll", SetLastError=true)]
		private static extern int UuidCreateSequential(out Guid guid);
		#endregion

		#region Service Status
		/// <summary>
		/// Win32 service-control values: SERVICE_NO_CHANGE is passed to ChangeServiceConfig for any
		/// setting that must stay as it is, and the others are access masks for OpenService and
		/// OpenSCManager.
		/// </summary>
		private const uint SERVICE_NO_CHANGE = uint.MaxValue;
		private const uint SERVICE_QUERY_CONFIG = 0x0001;
		private const uint SERVICE_CHANGE_CONFIG = 0x0002;
		private const uint SC_MANAGER_ALL_ACCESS = 0x000F003F;

		/// <summary>
		/// lpDependencies is a char array because Win32 expects a list of names each ended by a
		/// null, with an extra null at the end; a plain string could not carry the embedded nulls.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool ChangeServiceConfig(
			IntPtr hService,
			uint    nServiceType,
			uint    nStartType,
			uint    nErrorControl,
			string  lpBinaryPathName,
			string  lpLoadOrderGroup,
			IntPtr  lpdwTagId,
			[In]    char[] lpDependencies,
			string  lpServiceStartName,
			string  lpPassword,
			string  lpDisplayName);

		/// <summary>
		/// Returns a service handle, or IntPtr.Zero on failure with the error available through
		/// SetLastError; every handle obtained here or from OpenSCManager must be released with
		/// CloseServiceHandle.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern IntPtr OpenService(IntPtr hSCManager, string lpServiceName, uint dwDesiredAccess);

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern IntPtr OpenSCManager(string machineName, string databaseName, uint dwAccess);

		[DllImport("advapi32.dll")]
		private static extern int CloseServiceHandle(IntPtr hSCObject);
		#endregion

		/// <summary>
		/// Windows authentication with empty credentials and the client's default language, still
		/// going through the override-file path of the full factory.
		/// </summary>
		public static Server GetServer(string instanceName)
		{
			return GetServer(instanceName, Authentication.Windows, string.Empty, string.Empty, Language.ClientDefault);
		}

		/// <summary>
		/// The authentication mode is chosen only by whether a password is given. For example,
		/// ("inst", "sa", "") stays Windows, and the constructor then throws unless the process
		/// runs as an account named "sa". The constructor also forces Windows for an empty or
		/// backslash-containing user name even when a password is supplied.
		/// </summary>
		public static Server GetServer(string instanceName, string userName, string password)
		{
			var auth = Authentication.Windows;
			if (!string.IsNullOrEmpty(password))
				auth = Authentication.Sql;
			return GetServer(instanceName, auth, userName, password, Language.ClientDefault);
		}

		/// <summary>
		/// Two-phase construction: the temporary Server has no overrides and exists only because
		/// the file name depends on its ServerName and InstanceName; the using block disposes it
		/// before returning. The returned Server is a separate instance built from the same
		/// arguments plus the deserialized overrides.
		/// </summary>
		public static Server GetServer(string instanceName, Authentication authentication, string userName, string password, Language language)
		{
			using (var tempSvr = new Server(instanceName, authentication, userName, password, language, null))
			{
				var fileName = tempSvr.GetConnectionSettingsOverrideFileName();
				if (!File.Exists(fileName))
				{
					// A new settings file gets read access for Everyone and full control for
					// Administrators and LocalSystem.
					var security = new FileSecurity();
					var everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
					var admins = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
					var system = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
					security.AddAccessRule(new FileSystemAccessRule(everyone,   FileSystemRights.Read,        AccessControlType.Allow));
					security.AddAccessRule(new FileSystemAccessRule(admins,     FileSystemRights.FullControl,  AccessControlType.Allow));
					security.AddAccessRule(new FileSystemAccessRule(system,     FileSystemRights.FullControl,  AccessControlType.Allow));
					// The ACL is applied at creation; Dispose closes the handle so WriteAllText
					// can reopen the file to write the default serialized ConnectionSettings.
					File.Create(fileName, 4096, FileOptions.None, security).Dispose();
					File.WriteAllText(fileName, ConnectionSettings.Serialize(new ConnectionSettings()));
				}
				// Whether just created or pre-existing, the file is always read back, so any hand
				// edits to it are picked up on the next GetServer.
				var xmlSettings = File.ReadAllText(fileName);
				var overrideSettings = ConnectionSettings.Deserialize(xmlSettings);
				var svr = new Server(instanceName, authentication, userName, password, language, overrideSettings);
				return svr;
			}
		}




		/// <summary>
		/// Builds
		/// ApplicationDataDirectory\ACCOUNTING\MISC\&lt;server&gt;¦&lt;instance&gt;¦ConnectionSettings.xml
		/// from the FileSystemClean forms of both names. Every Server with the same server and
		/// instance names therefore shares one override file, whatever its credentials or language.
		/// </summary>
		public string GetConnectionSettingsOverrideFileName()
		{
			var fileName = string.Empty;
			var folder = Path.Combine(Environment.IxvafenCRE.ApplicationDataDirectory, "ACCOUNTING", "MISC");
			var sname = string.Format("{0}¦{1}¦ConnectionSettings.xml", this.ServerName.FileSystemClean(), this.InstanceName.FileSystemClean());
			fileName = Path.Combine(folder, sname);
			return fileName;
		}

		/// <summary>
		/// Used by tools that don't know the instance. Eg. SQLCMD.
		/// </summary>
		/// <param name="instanceName"></param>
		public Server(string instanceName) : this(instanceName, Authentication.Windows, null, null, Language.Default)
		{
		}

		/// <summary>
		/// Used by tools that don't know the instance. Eg. SQLCMD.
		/// </summary>
		/// <param name="instanceName"></param>
		/// <param name="language"></param>
		public Server(string instanceName, Language language) : this(instanceName, Authentication.Windows, null, null, language)
		{
		}

		/// <summary>
		/// Used by tools that don't know the instance. Eg. SQLCMD.
		/// </summary>
		/// <param name="instanceName"></param>
		/// <param name="userName"></param>
		/// <param name="password"></param>
		public Server(string instanceName, string userName, string password) : this(instanceName, Authentication.Sql, userName, password, Language.Default)
		{
		}

		/// <summary>
		/// Used by tools that don't know the instance. Eg. SQLCMD.
		/// </summary>
		/// <param name="instanceName"></param>
		/// <param name="userName"></param>
		/// <param name="password"></param>
		/// <param name="language"></param>
		public Server(string instanceName, string userName, string password, Language language) : this(instanceName, Authentication.Sql, userName, password, language)
		{
		}

		private object serverCollationLock = new object();
		public object serverCICollationLock = new object();
		internal object ResolvedLanguageLock = new object();
		/// <summary>
		/// Single builder that accumulates every connection setting. Csb hands out this same
		/// instance rather than a copy, so changes made through Csb alter this server's
		/// connections.
		/// </summary>
		private readonly SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
		private List<Database> databases = new List<Database>();
		private Collation serverCollation;
		public Collation serverCICollation;
		/// <summary>
		/// Parses the data source, picks the authentication mode, and fills the builder. Overrides
		/// are applied last so they win over ApplyDefaultConnectionProperties.
		/// </summary>
		public Server(string server, Authentication authentication, string userName, string password, Language language, ConnectionSettings connectionOverrides = null)
		{
			// The builder keeps the full string, including any protocol prefix, while DataSource
			// below receives the stripped name.
			this.csb.DataSource = server;
			// The first Protocol whose SQLString() plus ":" prefixes the name is recorded and
			// removed. For a protocol whose SQLString() is "X", "X:host\inst" becomes "host\inst".
			// Without a match, CurrentProtocol keeps its default value.
			foreach(Protocol protocol in Enum.GetValues(typeof(Protocol)))
			{
				if(server.StartsWith(protocol.SQLString() + ":"))
				{
					server = server.Substring(protocol.SQLString().Length + 1);
					this.CurrentProtocol = protocol;
					break;
				}
			}
			this.DataSource = server;

			if(string.IsNullOrEmpty(userName) || userName.Contains("\\"))
				authentication = Authentication.Windows;

			// This global setting blocks integrated security outright; the check runs before any
			// credentials are stored.
			if(authentication == Authentication.Windows && GlobalSettings.Shared.IsSet("NoIntegratedSQLSecurity"))
			{
				throw new InvalidOperationException("NoIntegratedSQLSecurity");
			}

			this.UserName = userName;
			this.csb.IntegratedSecurity = authentication == Authentication.Windows;
			// Only SQL authentication puts the user ID and password into the builder and the
			// Password property.
			if(!this.csb.IntegratedSecurity)
			{
				this.csb.UserID = userName;
				this.csb.Password = password;
				this.Password = password;
			}
			else
			{
				// Windows authentication connects as the current process account, so a supplied
				// user name must match it case-insensitively. UserName is then replaced by the
				// account name, so even a null name ends up set.
				var accountName = Environment.User.Name();
				if(!string.IsNullOrEmpty(UserName) && !UserName.Equals(accountName, StringComparison.OrdinalIgnoreCase))
				{
					// We MUST be running as the user that is set to windows authentication. Impersonation is not supported.
					// We can't connect using windows authentication if we don't know what user to connect as.
					var exMessage = "Impersonation is not supported.";
					Log.Error(exMessage + " This executable is running as " + accountName + ".");
					throw new InvalidOperationException(exMessage);
				}
				this.UserName = accountName;
			}
			// With ClientDefault the connection string carries no language keyword at all.
			this.CurrentLanguage = language;
			if(language != Language.ClientDefault)
			{
				this.csb.CurrentLanguage = language.SQLString();
			}
			ApplyDefaultConnectionProperties();

			if(null != connectionOverrides)
			{
				OverrideConnectionProperties(connectionOverrides);
			}

			this.ResolvedLanguage = this.CurrentLanguage;
		}

		public string ExecuteAsLogin { get; set; }

		/// <summary>
		/// Static and shared by every Server. Setting null, or any value different from the current
		/// one, clears the cached localizations so strings are reloaded from the new source.
		/// </summary>
		public static Database LocalizationDatabase
		{
			get { return localizationDatabase; }
			set
			{
				if(value == null)
				{
					localizationDatabase = null;
					LocalizedString_Extension.ClearLocalizations();
				}
				if(value != localizationDatabase)
				{
					localizationDatabase = value;
					LocalizedString_Extension.ClearLocalizations();
				}
			}
		}


		/// <summary>
		/// Looks up the service master key in master's sys.symmetric_keys. The IF/ELSE always
		/// yields exactly one bit row, so the scalar cast always has a value to convert. The read
		/// runs inside a transaction from BeginNoopTransaction that is committed once the value is
		/// read.
		/// </summary>
		public bool HasServiceMasterEncryptionKey()
		{
			var result = false;

			using(var mstrDb = this.GetMasterDatabase())
			using(var conn = mstrDb.CreateConnection())
			using(var tran = conn.BeginNoopTransaction(""))
			using(var cmd = tran.CreateCommand())
			{
				result = (bool)cmd.ExecuteScalar(
					"IF (EXISTS (SELECT * FROM [sys].[symmetric_keys] WHERE [name] = N'##MS_ServiceMasterKey##')) " +
						"SELECT CAST(1 as bit) " +
					"ELSE " +
						"SELECT CAST(0 as bit);"
					);
				tran.Commit();
			}

			return result;
		}

		/// <summary>
		/// Reads the scheduler-monitor records from sys.dm_os_ring_buffers, converts each to XML,
		/// and returns ProcessUtilization from the record with the highest id. That is the most
		/// recent sample of SQL Server's own CPU percentage, in the range 0 to 100.
		/// </summary>
		public int GetSQLServerCPUPercentUtilization()
		{
			var result = 0;

			using(var mstrDb = this.GetMasterDatabase())
			using(var conn = mstrDb.CreateConnection())
			using(var cmd = conn.CreateCommand())
			{
				result = (int)cmd.ExecuteScalar(
@"
DECLARE @ts_now bigint = (SELECT cpu_ticks/(cpu_ticks/ms_ticks)FROM sys.dm_os_sys_info); 

SELECT TOP(1) CAST(SQLProcessUtilization as int) AS [SQL Server Process CPU Utilization]
FROM ( 
	  SELECT record.value('(./Record/@id)[1]', 'int') AS record_id, 
			record.value('(./Record/SchedulerMonitorEvent/SystemHealth/SystemIdle)[1]', 'int') 
			AS [SystemIdle], 
			record.value('(./Record/SchedulerMonitorEvent/SystemHealth/ProcessUtilization)[1]', 
			'int') 
			AS [SQLProcessUtilization], [timestamp] 
	  FROM ( 
			SELECT [timestamp], CONVERT(xml, record) AS [record] 
			FROM sys.dm_os_ring_buffers 
			WHERE ring_buffer_type = N'RING_BUFFER_SCHEDULER_MONITOR' 
			AND record LIKE '%<SystemHealth>%') AS x 
	  ) AS y 
ORDER BY record_id DESC;"
);
			}

			return result;
		}

		public WholeDatabaseTransaction BeginTransaction(string name)
		{
			// The default temporary database name is a fresh GUID string, so concurrent
			// transactions get distinct names, and the original database is copied.
			return new WholeDatabaseTransaction(this, name, Guid.NewGuid().ToString(), true);
		}

		public WholeDatabaseTransaction BeginTransaction(string name, string tempDatabaseName)
		{
			return new WholeDatabaseTransaction(this, name, tempDatabaseName, true);
		}

		public WholeDatabaseTransaction BeginTransaction(string name, string tempDatabaseName, bool copyOriginalDatabase)
		{
			return new WholeDatabaseTransaction(this, name, tempDatabaseName, copyOriginalDatabase);
		}



		/// <summary>
		/// Access counts as restricted exactly when the logon trigger exists, whatever rules it
		/// contains.
		/// </summary>
		public bool IsAccessRestricted()
		{
			using(var mstrDb = this.GetMasterDatabase())
			using(var conn = mstrDb.CreateConnection())
			using(var cmd = conn.CreateCommand())
			{
				return (bool)cmd.ExecuteScalar(
@"IF (EXISTS(SELECT * FROM sys.server_triggers WHERE name = N'SageApplicationsOnly')) SELECT CAST(1 AS bit) ELSE SELECT CAST(0 as bit)"
				);
			}
		}

		/// <summary>
		/// Detects the sysadmin-local rule by searching the trigger definition for the exact host
		/// comparison text that LimitSQLConnections writes when limitSysAdminLocal is true. Any
		/// change to that text in the generator must be mirrored here.
		/// </summary>
		public bool IsSysAdminLimitedToLocalMachine()
		{
			using(var mstrDb = this.GetMasterDatabase())
			using(var conn = mstrDb.CreateConnection())
			using(var cmd = conn.CreateCommand())
			{
				var hasTrigger = (bool)cmd.ExecuteScalar(
@"IF (EXISTS(SELECT * FROM sys.server_triggers WHERE name = N'SageApplicationsOnly')) SELECT CAST(1 AS bit) ELSE SELECT CAST(0 as bit)"
				);
				if(hasTrigger)
				{
					var definition = (string)cmd.ExecuteScalar(
@"
SELECT
ssmod.definition AS [Definition]
FROM
master.sys.server_triggers AS tr
LEFT OUTER JOIN master.sys.server_assembly_modules AS mod ON mod.object_id = tr.object_id
LEFT OUTER JOIN master.sys.server_sql_modules AS ssmod ON ssmod.object_id = tr.object_id
WHERE
(tr.parent_class = 100)and(tr.name=N'SageApplicationsOnly')
"
					);
					return definition.Contains("(@HostName = CAST(SERVERPROPERTY('MACHINENAME') AS nvarchar(max)))");						
				}
			}

			return false;
		}

		/// <summary>
		/// Drops the logon trigger if present, and does nothing otherwise, lifting both the
		/// application and sysadmin restrictions.
		/// </summary>
		public void RemoveConnectionLimits()
		{
			using(var mstrDb = this.GetMasterDatabase())
			{
				mstrDb.ExecuteNonQuery(
@"
IF (EXISTS(SELECT * FROM sys.server_triggers WHERE name = N'SageApplicationsOnly'))
    DROP TRIGGER [SageApplicationsOnly] ON ALL SERVER;");
			}
		}

		/// <summary>
		/// Ensures the folder exists. If the file is missing, it writes and returns a default list
		/// of eleven applications; otherwise it reads the file as Unicode, matching the encoding
		/// used by WriteRestrictedApplciationToXMLFile.
		/// </summary>
		public static List<Application> ReadRestrictedApplicationsFromXMLFile(string filename)
		{
			if(!Directory.Exists(Path.GetDirectoryName(filename)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(filename));
			}
			if(!File.Exists(filename))
			{
				var apps = new List<Server.Application>();
				if(apps.Count == 0)
				{
					apps.Add(Sage.SQL.Server.Application.Sage100ContractorServerApplications);
					apps.Add(Sage.SQL.Server.Application.Sage100ContractorClientApplication);
					apps.Add(Sage.SQL.Server.Application.SageConstructionAnywhere);
					apps.Add(Sage.SQL.Server.Application.MicrosoftSQLServerManagementStudioApplications);
					apps.Add(Sage.SQL.Server.Application.MicrosoftSQLServerProfiler);
					apps.Add(Sage.SQL.Server.Application.MicrosoftSQLServerReportingServices);
					apps.Add(Sage.SQL.Server.Application.MicrosoftOffice2013);
					apps.Add(Sage.SQL.Server.Application.MicrosoftOffice2010);
					apps.Add(Sage.SQL.Server.Application.MicrosoftOffice2007);
					apps.Add(Sage.SQL.Server.Application.MicrosoftOffice2003);
					apps.Add(Sage.SQL.Server.Application.CrystalReports);

					WriteRestrictedApplciationToXMLFile(filename, apps);
				}
				return apps;
			}
			else
			{
				var xml = File.ReadAllText(filename, Encoding.Unicode);
				return Sage.SQL.Server.Application.Deserialize(xml);
			}
		}

		/// <summary>
		/// Serializes the list, then rewrites the text by plain string replacement. The root tag
		/// with its xsi/xsd namespace declarations becomes a bare root followed by an editing guide
		/// as an XML comment. This depends on the serializer emitting exactly that root tag; if it
		/// differs, the guide is not inserted but the file is still written.
		/// </summary>
		public static void WriteRestrictedApplciationToXMLFile(string filename, List<Sage.SQL.Server.Application> apps)
		{
				var xml = Sage.SQL.Server.Application.Serialize(apps);
				xml = xml.Replace("<ArrayOfApplication xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">",
					@"
<ArrayOfApplication>
<!--
Edit this file to allow applications to connect to this SQL Server Instance.

After an application has failed to connect, check the EventLog on the SQL Server to determine the name of the application.

An example from the event log (Event ID 17063):
Error: 50000 Severity: 20 State: 1 SAGE ERROR 50004: The application 'Microsoft Office 2010' is not allowed to connect to this server.

The XML format is as follows (minus the comments after each line):
            <Application>
                <Allowed>true</Allowed> Is the application allowed to connect?
                <SysAdminOnly>true</SysAdminOnly> Can the application only be run by SysAdmins?
                <FormalName>Crystal Reports</FormalName> The name displayed in the Database Administration UI.
                <AppName>Crystal Reports</AppName> The ApplicationName set by the application in the SQL connection string. An exact match since no SQL LIKE wild-card characters are included.
                <AllowedHosts>'BobsLaptop','JoesDesktop'</AllowedHost> a single-quoted, comma-separated list of computer names that can connect using this application
                <AllowedLogins>'Joe','ACME\MarySmith'</AllowedLogins> a single-quoted, comma-separated list of SQL logins that are allowed to connect using this application
            </Application>

            <Application>
                <Allowed>true</Allowed> Is the application allowed to connect?
                <SysAdminOnly>false</SysAdminOnly> Can the application only be run by SysAdmins?
                <FormalName>Microsoft® Office (any version)</FormalName> The name displayed in the Database Administration UI.
                <AppName>Microsoft Office%</AppName> The ApplicationName set by the application in the SQL connection string. Percent allows any version of office.
                <AllowedHosts>'MarysDesktop','AcmeServer'</AllowedHost> a single-quoted, comma-separated list of computer names that can connect using this application
                <AllowedLogins>'Joe','ACME\MarySmith'</AllowedLogins> a single-quoted, comma-separated list of SQL logins that are allowed to connect using this application
            </Application>


%LOCALHOST% can be used to generically specify the local machine in <AllowedHosts>
%INSTANCE% can be used to generically specifiy the current SQL Server Instance name in <AllowedLogins>

-->");
				// Every adjacent tag pair is split onto a new line with sixteen spaces of indent;
				// the following replaces pull Application tags back to twelve spaces and put the
				// closing root on its own line.
				xml = xml.Replace("><", ">\r\n                <");
				xml = xml.Replace("\r\n                <Application>", "\r\n            <Application>");
				xml = xml.Replace("\r\n                </Application>", "\r\n            </Application>");
				xml = xml.Replace("><Application>", ">\r\n<Application>");
				xml = xml.Replace("                </ArrayOfApplication>", "\r\n</ArrayOfApplication>");
				// Empty elements are expanded into open/close pairs so users editing the file can
				// type a value straight between the tags.
				xml = xml.Replace("<AllowedLogins />", "<AllowedLogins></AllowedLogins>");
				xml = xml.Replace("<AllowedHosts />", "<AllowedHosts></AllowedHosts>");
				File.WriteAllText(filename, xml, Encoding.Unicode);
		}

		/// <summary>
		/// Rebuilds the application list from the comment lines that LimitSQLConnections writes at
		/// the top of the trigger definition. With no trigger the definition is null and an empty
		/// list is returned.
		/// </summary>
		public List<Application> GetRestrictedApplicationsFromTriggerDefinition()
		{
			var result = new List<Application>();
			using(var mstrDb = this.GetMasterDatabase())
			using(var conn = mstrDb.CreateConnection())
			using(var cmd = conn.CreateCommand())
			{
				var definition = (string)cmd.ExecuteScalar(
@"
SELECT
ssmod.definition AS [Definition]
FROM
master.sys.server_triggers AS tr
LEFT OUTER JOIN master.sys.server_assembly_modules AS mod ON mod.object_id = tr.object_id
LEFT OUTER JOIN master.sys.server_sql_modules AS ssmod ON ssmod.object_id = tr.object_id
WHERE
(tr.parent_class = 100)and(tr.name=N'SageApplicationsOnly')
"
				);
				if(!string.IsNullOrEmpty(definition))
				{
					// Only leading lines that start with "--" are parsed; the first other line
					// ends the scan, so the header must come before the trigger body.
					var lines = definition.Split(new[] { System.Environment.NewLine }, StringSplitOptions.None);
					foreach(var l in lines)
					{
						if(l.StartsWith("--"))
						{
							// Each header line holds six fields separated by '₋'. For example,
							// "--Allow₋Name₋App%₋Everyone₋₋" gives Allowed true, SysAdminOnly
							// false, and empty logins and hosts. A line with any other field count
							// is skipped silently.
							var app = l.Split('₋');
							if(app.Length == 6)
							{
								result.Add(new Server.Application
								{
									Allowed = app[0] == "--Allow",
									FormalName = app[1],
									AppName = app[2],
									SysAdminOnly = app[3] == "AdminOnly",
									AllowedLogins = app[4],
									AllowedHosts = app[5]
								});
							}
						}
						else
						{
							break;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Applies the file's list. If anything fails, the file is deleted and recreated from the
		/// list read out of the trigger before it was dropped, or from the defaults when no list
		/// was captured, and that list is applied instead.
		/// </summary>
		public void LimitSQLConnections(string filename, bool limitSysadminLocal, bool limitApplications)
		{
			var apps = new List<Server.Application>();
			try
			{
				var xmlApps = ReadRestrictedApplicationsFromXMLFile(filename);
				// Captured before the apply call drops the trigger, so the fallback path still has
				// the previous server-side list.
				apps = GetRestrictedApplicationsFromTriggerDefinition();

				LimitSQLConnections(xmlApps, true, limitSysadminLocal, limitApplications);
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
				File.Delete(filename);
				// If reading the file failed, apps is still empty here. In that case
				// ReadRestrictedApplicationsFromXMLFile, now finding no file, regenerates and
				// returns the defaults.
				if(apps.Count == 0)
				{
					apps = ReadRestrictedApplicationsFromXMLFile(filename);
				}
				else
				{
					WriteRestrictedApplciationToXMLFile(filename, apps);
				}
				LimitSQLConnections(apps, true, limitSysadminLocal, limitApplications);
			}
		}

		/// <summary>
		/// Drops any existing trigger, then builds one batch: the header comment lines followed by
		/// CREATE TRIGGER. The header stays at the start of the stored definition, where
		/// GetRestrictedApplicationsFromTriggerDefinition reads it back.
		/// </summary>
		public void LimitSQLConnections(List<Application> applications, bool alwaysAllowSysAdmins, bool limitSysAdminLocal, bool limitApplications)
		{
			using(var mstrDb = this.GetMasterDatabase())
			{
				mstrDb.ExecuteNonQuery(
@"
IF (EXISTS(SELECT * FROM sys.server_triggers WHERE name = N'SageApplicationsOnly'))
    DROP TRIGGER [SageApplicationsOnly] ON ALL SERVER;");

				var appsDefinition = string.Empty;
				// SingleLine keeps each entry on one line so the reader's line split finds exactly
				// six fields per entry.
				foreach(var a in applications)
				{
					// This is a little dangerous as it places a long comment that the trigger code parses as well.
					appsDefinition += string.Format("--{0}₋{1}₋{2}₋{3}₋{4}₋{5}{6}",
						a.Allowed ? "Allow" : "Deny",
						SingleLine(a.FormalName), SingleLine(a.AppName),
						a.SysAdminOnly ? "AdminOnly": "Everyone",
						SingleLine(a.AllowedLogins), SingleLine(a.AllowedHosts), System.Environment.NewLine);					
				}

				// The "sa" login always returns first. @HostName is cut at the first '¦', so a
				// client host name "PC1¦x" is compared as "PC1".
				var script = appsDefinition +
@"
CREATE TRIGGER [SageApplicationsOnly] ON ALL SERVER FOR LOGON
AS
BEGIN
	IF (ORIGINAL_LOGIN() = N'sa') RETURN; -- sa can always connect
	IF (SUSER_SNAME(SUSER_SID()) = N'sa') RETURN; -- sa can always connect

    DECLARE @msg nvarchar(max) = N'';
	DECLARE @AppName sysname = APP_NAME();
	DECLARE @HostName sysname = HOST_NAME();
	DECLARE @pos int = CHARINDEX(N'¦',@HostName,1)
    DECLARE @Login sysname = ORIGINAL_LOGIN()
	IF (@pos > 0)
		SET @HostName = LEFT(@HostName, @pos-1)

";

				// With alwaysAllowSysAdmins false, no sysadmin test is generated and sysadmins
				// face the same application rules as everyone.
				if(alwaysAllowSysAdmins)
				{
					if(limitSysAdminLocal)
					{
						// A sysadmin connecting from another machine gets a severity-20 error
						// written to the log, and the rollback refuses the logon.
						script +=
@"
	IF (EXISTS(
		SELECT * FROM sys.server_principals [logins]
		JOIN sys.server_role_members ON sys.server_role_members.member_principal_id = [logins].[principal_id]
		JOIN sys.server_principals [roles] ON [roles].[principal_id] = sys.server_role_members.role_principal_id
		WHERE [logins].[name] = SUSER_SNAME(SUSER_SID()) AND [roles].[name] = N'sysadmin'
	    ))
        BEGIN
            IF (@HostName = CAST(SERVERPROPERTY('MACHINENAME') AS nvarchar(max)))  -- sysadmins can only connect from the local machine
            BEGIN
                RETURN;
            END
            ELSE
            BEGIN
	            SET @msg = N'SAGE ERROR 50006: Members of the sysadmin server role can only connect to this server from the server machine.'
	            RAISERROR (@msg, 20, 1) WITH LOG;
	            ROLLBACK;
            END
        END;
";
					}
					else
					{
						script +=
@"
	IF (EXISTS(
		SELECT * FROM sys.server_principals [logins]
		JOIN sys.server_role_members ON sys.server_role_members.member_principal_id = [logins].[principal_id]
		JOIN sys.server_principals [roles] ON [roles].[principal_id] = sys.server_role_members.role_principal_id
		WHERE [logins].[name] = SUSER_SNAME(SUSER_SID()) AND [roles].[name] = N'sysadmin'
	    )) RETURN; -- sysadmins can always connect";
					}
				}

				// Without application limits the trigger only applies the sysadmin rules above and
				// then lets every other login through.
				if(limitApplications == false)
				{
					script += 
@"

    RETURN;
END";
				}
				else
				{
					// Each allowed application adds a chain of single-statement IFs: name LIKE,
					// then optionally sysadmin, login list and host list, ending in RETURN. RETURN
					// is reached only when every generated condition holds. Denied entries add
					// nothing, so they fall through to the final refusal.
					foreach(var app in applications)
					{
						if(app.Allowed)
						{
							script +=
@"
    IF (@AppName LIKE N'" + app.AppName.EscapeQuotes() + "') -- " + SingleLine(app.FormalName);

							if(app.SysAdminOnly)
							{
								script +=
@"
	    IF (EXISTS(
		    SELECT * FROM sys.server_principals [logins]
		    JOIN sys.server_role_members ON sys.server_role_members.member_principal_id = [logins].[principal_id]
		    JOIN sys.server_principals [roles] ON [roles].[principal_id] = sys.server_role_members.role_principal_id
		    WHERE [logins].[name] = SUSER_SNAME(SUSER_SID()) AND [roles].[name] = N'sysadmin'
	        )) -- only sysadmins can use this application";
							}

							if(!string.IsNullOrEmpty(app.AllowedLogins))
							{
								script +=
@"
        IF (SUSER_SNAME(SUSER_SID()) IN (" + QuoteNameList(app.AllowedLogins.Replace("%INSTANCE%", this.InstanceName)) + ")) -- only these logins can use this application";
							}
							if(!string.IsNullOrEmpty(app.AllowedHosts))
							{
								script +=
@"
        IF (@HostName IN (" + QuoteNameList(app.AllowedHosts.Replace("%LOCALHOST%", System.Environment.MachineName)) + ")) -- only these computers can use this application";
							}
							script +=
@"
        RETURN;";
						}
					}
					// Any connection not returned earlier is refused. The doubled quotes around
					// @AppName produce single quotes in the message, and
					// ReadDeniedApplicationsFromEventLog extracts the name from between those
					// quotes.
					script +=
string.Format(@"

	SET @msg = N'SAGE ERROR {0}: The application ''' + @AppName + N''' is not allowed to connect to this server. Host: ' + @HostName + N'   User: ' + @Login
	RAISERROR (@msg, 20, 1) WITH LOG;
	ROLLBACK;
END", Sage.SQL.Exceptions.SQLExceptionFactory.CustomException.ApplicationDenied);
				}
				mstrDb.ExecuteNonQuery(script);
			}
		}


		/// <summary>
		/// Turns each CR and each LF into a space and passes null through; "a\r\nb" becomes "a  b"
		/// with two spaces.
		/// </summary>
		private static string SingleLine(string value)
		{
			return value == null ? value : value.Replace("\r", " ").Replace("\n", " ");
		}

		/// <summary>
		/// Splits on commas, trims, and drops empty items. One pair of enclosing single quotes is
		/// stripped and doubled quotes inside are collapsed, then each item is passed through
		/// EscapeQuotes and wrapped as N'...'. For example, "'Joe', ,Bob" yields items from Joe and
		/// Bob only. A lone "'" is shorter than two characters and is left unstripped.
		/// </summary>
		private static string QuoteNameList(string list)
		{
			var items = list.Split(',')
				.Select(s => s.Trim())
				.Where(s => s.Length > 0)
				.Select(s =>
				{
					if(s.Length >= 2 && s.StartsWith("'") && s.EndsWith("'"))
						s = s.Substring(1, s.Length - 2).Replace("''", "'");
					return "N'" + s.EscapeQuotes() + "'";
				});
			return string.Join(",", items);
		}

		/// <summary>
		/// Scans the Application event log for the fixed refusal prefix and takes the text between
		/// the first and last single quote as the application name. It keeps the latest time per
		/// name, then inverts the map so the result is ordered by time.
		/// </summary>
		public static SortedDictionary<DateTime, string> ReadDeniedApplicationsFromEventLog()
		{
			var appTimes = new SortedDictionary<string, DateTime>();
			using(var log = new System.Diagnostics.EventLog("Application"))
			{
				foreach(System.Diagnostics.EventLogEntry entry in log.Entries)
				{
					if(entry.Message.StartsWith("Error: 50000 Severity: 20 State: 1 SAGE ERROR 50004:"))
					{
						try
						{
							var dt = entry.TimeWritten;
							// A message without quotes gives an invalid substring length and
							// throws. The catch logs it and moves on to the next entry.
							var appname = entry.Message.Substring(entry.Message.IndexOf('\'') + 1, entry.Message.LastIndexOf('\'') - entry.Message.IndexOf('\'') - 1);
							if(appTimes.ContainsKey(appname))
							{
								if(dt > appTimes[appname])
								{
									appTimes[appname] = dt;
								}
							}
							else
							{
								appTimes.Add(appname, dt);
							}
						}
						catch (Exception ex)
						{
							Log.Exception(ex);
						}
					}
				}
			}
			var result = new SortedDictionary<DateTime, string>();
			foreach(var kvp in appTimes)
			{
				result.Add(kvp.Value, kvp.Key);
			}
			return result;
		}

		public SqlConnectionStringBuilder Csb
		{
			get { return this.csb; }
		}

		public Protocol CurrentProtocol { get; set; }

		/// <summary>
		/// Lists every database name in sys.databases in name order. A SQLException while querying
		/// leaves the list empty or partly filled instead of propagating; a failure opening master
		/// is not caught.
		/// </summary>
		public List<string> EnumerateDatabases()
		{
			var dbs = new List<string>();
			using(var mstrDb = this.GetMasterDatabase())
			{
				try
				{
					using(var conn = mstrDb.CreateConnection())
					using(var cmd = conn.CreateCommand())
					using(var rdr = cmd.ExecuteQuery("SELECT [name] FROM [sys].[databases] ORDER BY [name]"))
					{
						if(rdr.HasRows)
						{
							while(rdr.Read())
							{
								dbs.Add(rdr.GetString(0));
							}
						}
					}
				}
				catch(SQLException)
				{
					// If we don't have sysadmin, enumerating databases will throw an exception.
				}
			}
			return dbs;
		}

		/// <summary>
		/// Same as EnumerateDatabases, minus master, tempdb, msdb, model and any name starting with
		/// ReportServer.
		/// </summary>
		public List<string> EnumerateNonSystemDatabases()
		{
			var dbs = new List<string>();
			using(var mstrDb = this.GetMasterDatabase())
			{
				try
				{
					using(var conn = mstrDb.CreateConnection())
					using(var cmd = conn.CreateCommand())
					using(var rdr = cmd.ExecuteQuery(
@"
SELECT
    [name]
FROM [sys].[databases]
WHERE
    [name] NOT IN (N'master', N'tempdb', N'msdb', N'model') 
    AND [name] NOT LIKE N'ReportServer%'
ORDER BY [name]
"))
					{
						if(rdr.HasRows)
						{
							while(rdr.Read())
							{
								dbs.Add(rdr.GetString(0));
							}
						}
					}
				}
				catch(SQLException)
				{
					// If we don't have sysadmin, enumerating databases will throw an exception.
				}
			}
			return dbs;
		}

		/// <summary>
		/// Adds HAS_DBACCESS = 1 to the non-system filter, so only databases the current login can
		/// open are listed.
		/// </summary>
		public List<string> EnumerateUserDatabases()
		{
			var dbs = new List<string>();
			using(var mstrDb = this.GetMasterDatabase())
			{
				try
				{
					using(var conn = mstrDb.CreateConnection())
					using(var cmd = conn.CreateCommand())
					using(var rdr = cmd.ExecuteQuery(
@"
SELECT
    [name]
FROM [sys].[databases]
WHERE
    HAS_DBACCESS([name]) = 1
    AND [name] NOT IN (N'master', N'tempdb', N'msdb', N'model') 
    AND [name] NOT LIKE N'ReportServer%'
ORDER BY [name]
"))
					{
						if(rdr.HasRows)
						{
							while(rdr.Read())
							{
								dbs.Add(rdr.GetString(0));
							}
						}
					}
				}
				catch(SQLException)
				{
					// If we don't have sysadmin, enumerating databases will throw an exception.
				}
			}
			return dbs;
		}

		/// <summary>
		/// Both rules must exist. For product "P" and instance "I", the names are "P - I" and "P
		/// SQL Server Browser". The second check is skipped when the first fails.
		/// </summary>
		public bool HasFirewallExceptions(string productName)
		{
			return HasFirewallException(string.Format("{0} - {1}", productName, InstanceName)) &&
				HasFirewallException(string.Format("{0} SQL Server Browser", productName));
		}
	} // End of class
}
