// Stand-in for Sage.GoldInterop.tsxCore of the accounting core's tsxCoreManaged.dll (not available here): only IsAppInstalled and the application info's CountryCode.
using System;
using System.IO;
using System.Linq;
using Sage.Configuration;

namespace Sage.GoldInterop
{
	/// <summary>
	/// Answers which accounting applications are installed: an application counts as installed
	/// when the accounting install folder holds a folder named after its code (any case).
	/// </summary>
	public class tsxCore
	{
		public static bool IsAppInstalled(string appAbbreviation)
		{
			var install = Paths.AccountingPaths.InstallFolder;
			return !string.IsNullOrEmpty(appAbbreviation) && Directory.Exists(install)
				&& Directory.GetDirectories(install).Any(d => string.Equals(Path.GetFileName(d), appAbbreviation, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Settings of one accounting application, named by its code (AR, GL, ...).
		/// </summary>
		public class tsApplicationInfo
		{
			private readonly string _appAbbreviation;

			public tsApplicationInfo(string appAbbreviation)
			{
				_appAbbreviation = appAbbreviation;
			}

			/// <summary>
			/// The country the application is set up for; no country settings exist here, so it is 0 (all countries).
			/// </summary>
			public int CountryCode()
			{
				return 0;
			}
		}
	}
}
