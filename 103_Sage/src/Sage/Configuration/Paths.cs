using System;
using System.IO;

namespace Sage.Configuration
{
	/// <summary>
	/// The folders of this installation (see <see cref="PathRegistrar"/> for how they are located).
	/// </summary>
	public static class Paths
	{
		/// <summary>
		/// Gets the folder of the shared assemblies: the <c>Sage.SharedFolder</c> setting, by default the application's folder.
		/// </summary>
		public static string SharedFolder
		{
			get { return PathRegistrar.Setting("Sage.SharedFolder") ?? AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary>
		/// Gets the path of a file in the shared folder.
		/// </summary>
		public static string SharedFolderItem(string name)
		{
			return Path.Combine(SharedFolder, name);
		}

		/// <summary>
		/// Gets the folder of the machine's configuration files (DataRoot\Config).
		/// </summary>
		public static string ConfigFolder
		{
			get { return Path.Combine(PathRegistrar.DataRoot, "Config"); }
		}

		/// <summary>
		/// Resolves a path URL (see <see cref="PathRegistrar.ResolveUrl"/>).
		/// </summary>
		public static string ResolveUrl(string url)
		{
			return PathRegistrar.ResolveUrl(url);
		}

		/// <summary>
		/// The folders of the accounting application, at the <c>tspath://accounting.*</c> locations.
		/// </summary>
		public class AccountingPaths
		{
			protected AccountingPaths()
			{
			}

			/// <summary>Gets the folder the application is installed in.</summary>
			public static string InstallFolder => PathRegistrar.ResolveUrl("tspath://accounting.install");

			/// <summary>Gets the folder of the miscellaneous files (TS.APL, ts.fld ...).</summary>
			public static string MiscellaneousFolder => PathRegistrar.ResolveUrl("tspath://accounting.miscellaneous");

			/// <summary>Gets the folder of the report files.</summary>
			public static string ReportsFolder => PathRegistrar.ResolveUrl("tspath://accounting.reports");

			/// <summary>Gets the folder of the application data shared by the machines of the enterprise.</summary>
			public static string EnterpriseAppDataFolder => PathRegistrar.ResolveUrl("tspath://accounting.applicationdata");

			/// <summary>Gets the path of an item in the application data folder.</summary>
			public static string ApplicationDataFolderItem(string name)
			{
				return Path.Combine(EnterpriseAppDataFolder, name);
			}

			/// <summary>Gets the application's folder in the user's local application data.</summary>
			public static string LocalApplicationDataFolder =>
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sage", "Accounting");
		}

		/// <summary>
		/// The folders of the accounting application (the members of <see cref="AccountingPaths"/>).
		/// </summary>
		public sealed class Accounting : AccountingPaths
		{
			Accounting()
			{
			}
		}
	}
}
