using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Sage.SQL
{
	// The nested types of Server that its other files use, the upgrade-script reader and validator, and Dispose.
	public sealed partial class Server
	{
		/// <summary>
		/// The session language of a connection. Values are SQL Server's langid; names are the
		/// [sys].[syslanguages] alias with spaces written as underscores. The negative values are not
		/// languages: ClientDefault leaves the language to the server login, Default and None are
		/// sent as they are.
		/// </summary>
		public enum Language : short
		{
			None = -3,
			ClientDefault = -2,
			Default = -1,
			English = 0,
			German = 1,
			French = 2,
			Japanese = 3,
			Danish = 4,
			Spanish = 5,
			Italian = 6,
			Dutch = 7,
			Norwegian = 8,
			Portuguese = 9,
			Finnish = 10,
			Swedish = 11,
			Czech = 12,
			Hungarian = 13,
			Polish = 14,
			Romanian = 15,
			Croatian = 16,
			Slovak = 17,
			Slovenian = 18,
			Greek = 19,
			Bulgarian = 20,
			Russian = 21,
			Turkish = 22,
			British_English = 23,
			Estonian = 24,
			Latvian = 25,
			Lithuanian = 26,
			Brazilian = 27,
			Traditional_Chinese = 28,
			Korean = 29,
			Simplified_Chinese = 30,
			Arabic = 31,
			Thai = 32,
		}

		/// <summary>
		/// The network transports a data source can name with a prefix (see SQLString).
		/// </summary>
		public enum Protocol
		{
			TCP,
			NamedPipes,
			Multiprotocol,
			SharedMemory,
			NWlinkIPXSPX,
			BanyanVINES,
			AppleTalk
		}

		/// <summary>
		/// The system databases of an instance.
		/// </summary>
		public enum SystemDatabase
		{
			Master,
			Model,
			TempDB,
			MSDB
		}

		/// <summary>
		/// A login and password held for a delayed task.
		/// </summary>
		public class Credentials
		{
			public string Login { get; set; }

			public string Password { get; set; }
		}

		/// <summary>
		/// An application the logon trigger lets connect (or not), kept in an XML file.
		/// AppName is matched with LIKE against the connection's application name.
		/// </summary>
		public class Application
		{
			public bool Allowed { get; set; }

			public bool SysAdminOnly { get; set; }

			public string FormalName { get; set; }

			public string AppName { get; set; }

			public string AllowedHosts { get; set; }

			public string AllowedLogins { get; set; }

			private static Application Allow(string formalName, string appName, bool sysAdminOnly)
			{
				return new Application { Allowed = true, SysAdminOnly = sysAdminOnly, FormalName = formalName, AppName = appName, AllowedHosts = string.Empty, AllowedLogins = string.Empty };
			}

			public static Application Sage100ContractorServerApplications => Allow("Sage 100 Contractor server applications", "Sage 100 Contractor Server%", false);
			public static Application Sage100ContractorClientApplication => Allow("Sage 100 Contractor", "Sage 100 Contractor%", false);
			public static Application SageConstructionAnywhere => Allow("Sage Construction Anywhere", "Sage Construction Anywhere%", false);
			public static Application MicrosoftSQLServerManagementStudioApplications => Allow("Microsoft SQL Server Management Studio", "Microsoft SQL Server Management Studio%", true);
			public static Application MicrosoftSQLServerProfiler => Allow("Microsoft SQL Server Profiler", "SQL Server Profiler%", true);
			public static Application MicrosoftSQLServerReportingServices => Allow("Microsoft SQL Server Reporting Services", "Report Server%", false);
			public static Application MicrosoftOffice2013 => Allow("Microsoft Office 2013", "Microsoft Office 2013", false);
			public static Application MicrosoftOffice2010 => Allow("Microsoft Office 2010", "Microsoft Office 2010", false);
			public static Application MicrosoftOffice2007 => Allow("Microsoft Office 2007", "Microsoft Office 2007", false);
			public static Application MicrosoftOffice2003 => Allow("Microsoft Office 2003", "Microsoft Office 2003", false);
			public static Application CrystalReports => Allow("Crystal Reports", "Crystal Reports", false);

			private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<Application>));

			/// <summary>
			/// The list as XML with the root "ArrayOfApplication".
			/// </summary>
			public static string Serialize(List<Application> applications)
			{
				using (StringWriter writer = new StringWriter())
				{
					serializer.Serialize(writer, applications);
					return writer.ToString();
				}
			}

			public static List<Application> Deserialize(string xml)
			{
				using (StringReader reader = new StringReader(xml))
				{
					return (List<Application>)serializer.Deserialize(reader);
				}
			}
		}

		/// <summary>
		/// A SQL Server product version (major.minor.build.revision, as SERVERPROPERTY('ProductVersion')
		/// gives it), ordered part by part, with the oldest release this code supports and the one it
		/// prefers.
		/// </summary>
		[Serializable]
		public sealed class Version : IComparable, IComparable<Version>
		{
			private readonly System.Version value;

			public Version(string version) : this(System.Version.Parse(version)) { }

			public Version(int major, int minor, int build, int revision) : this(new System.Version(major, minor, build, revision)) { }

			private Version(System.Version value)
			{
				this.value = value;
			}

			/// <summary>SQL Server 2008 and 2008 R2 are no longer supported: 2012 RTM is the oldest.</summary>
			public static readonly Version MinimumSQLServer = new Version(11, 0, 2100, 60);

			/// <summary>The newest known release.</summary>
			public static readonly Version PreferredSQLServer = new Version(14, 0, 1000, 169);

			public int Major => value.Major;
			public int Minor => value.Minor;
			public int Build => value.Build;
			public int Revision => value.Revision;

			/// <summary>The name of the known release the version belongs to, e.g. "SQL Server 2012 RTM".</summary>
			public static string GetDescription(Version version)
			{
				return VersionInformation.GetClosestKnownVersion(version).Description;
			}

			public static bool TryParse(string input, out Version result)
			{
				System.Version parsed;
				result = System.Version.TryParse(input, out parsed) ? new Version(parsed) : null;
				return result != null;
			}

			public int CompareTo(Version other) => other is null ? 1 : value.CompareTo(other.value);
			public int CompareTo(object obj) => CompareTo(obj as Version);
			public override bool Equals(object obj) => CompareTo(obj as Version) == 0;
			public override int GetHashCode() => value.GetHashCode();
			public override string ToString() => value.ToString();

			public static bool operator <(Version a, Version b) => Compare(a, b) < 0;
			public static bool operator >(Version a, Version b) => Compare(a, b) > 0;
			public static bool operator <=(Version a, Version b) => Compare(a, b) <= 0;
			public static bool operator >=(Version a, Version b) => Compare(a, b) >= 0;

			private static int Compare(Version a, Version b) => a is null ? (b is null ? 0 : -1) : a.CompareTo(b);
		}

		/// <summary>
		/// Reads the upgrade scripts embedded in the assembly under the given folder: each resource
		/// "….Folder.Version¦Guid¦Name.sql" (or "Name¦Version¦Guid.sql") becomes one script, keyed
		/// by its version. Resources whose name is not a script name are skipped.
		/// </summary>
		public static SortedDictionary<Database.Version, UpgradeScript> ReadUpgradeScripts(Assembly assembly, string folderName)
		{
			SortedDictionary<Database.Version, UpgradeScript> result = new SortedDictionary<Database.Version, UpgradeScript>();
			string prefix = "." + folderName.Replace('/', '.').Replace('\\', '.').Trim('.') + ".";
			foreach (string resourceName in assembly.GetManifestResourceNames())
			{
				int index = resourceName.IndexOf(prefix, StringComparison.OrdinalIgnoreCase);
				if (index < 0)
				{
					continue;
				}
				UpgradeScript script = UpgradeScript.Parse(resourceName.Substring(index + prefix.Length));
				if (script == null)
				{
					continue;
				}
				script.Filename = resourceName;
				using (Stream stream = assembly.GetManifestResourceStream(resourceName))
				using (StreamReader reader = new StreamReader(stream, true))
				{
					script.Contents = reader.ReadToEnd();
				}
				result.Add(script.Version, script);
			}
			return result;
		}

		/// <summary>
		/// The embedded upgrade scripts under the given folder that ReadUpgradeScripts can't take:
		/// names with the script separator that don't parse (Filename and Name set to the resource
		/// name), and scripts whose version an earlier script of the folder already has.
		/// </summary>
		public static List<UpgradeScript> ValidateUpgradeScripts(Assembly assembly, string folderName)
		{
			List<UpgradeScript> errors = new List<UpgradeScript>();
			HashSet<Database.Version> versions = new HashSet<Database.Version>();
			string prefix = "." + folderName.Replace('/', '.').Replace('\\', '.').Trim('.') + ".";
			foreach (string resourceName in assembly.GetManifestResourceNames())
			{
				int index = resourceName.IndexOf(prefix, StringComparison.OrdinalIgnoreCase);
				if (index < 0)
				{
					continue;
				}
				UpgradeScript script;
				try
				{
					script = UpgradeScript.Parse(resourceName.Substring(index + prefix.Length));
				}
				catch (ArgumentException)
				{
					errors.Add(new UpgradeScript { Filename = resourceName, Name = resourceName });
					continue;
				}
				if (script != null && !versions.Add(script.Version))
				{
					script.Filename = resourceName;
					errors.Add(script);
				}
			}
			return errors;
		}

		/// <summary>
		/// Disposes the databases this server handed out.
		/// </summary>
		public void Dispose()
		{
			List<Database> handedOut;
			lock (this.databases)
			{
				handedOut = new List<Database>(this.databases);
				this.databases.Clear();
			}
			foreach (Database database in handedOut)
			{
				database.Dispose();
			}
		}
	}
}
