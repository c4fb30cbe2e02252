using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace Sage.Configuration
{
	/// <summary>
	/// Resolves path URLs to folders of this machine:
	/// <c>tspath://shared/name</c> gives <see cref="Paths.SharedFolder"/>\name,
	/// <c>tspath://app.location/rest</c> gives DataRoot\app\location\rest (location names are lower case), and
	/// <c>specialpath://librarymanager.SharedConfigLocation/rest</c> gives <see cref="LibraryManager.SharedConfigLocation"/>\rest.
	/// DataRoot is the <c>Sage.DataRoot</c> setting (appSettings, else the environment variable of that name),
	/// by default the common application data folder\Sage. Other text is returned as it is.
	/// </summary>
	public static class PathRegistrar
	{
		const string TsPathScheme = "tspath://";
		const string SpecialPathScheme = "specialpath://";

		/// <summary>
		/// Resolves a path URL to a file system path.
		/// </summary>
		/// <param name="url">The path URL, or a plain path.</param>
		/// <returns>The resolved path; a plain path or null comes back as it is.</returns>
		public static string ResolveUrl(string url)
		{
			if (url == null)
			{
				return null;
			}

			string location;
			string rest;
			if (url.StartsWith(TsPathScheme, StringComparison.OrdinalIgnoreCase))
			{
				Split(url.Substring(TsPathScheme.Length), out location, out rest);
				location = location.ToLowerInvariant();
				var folder = location == "shared"
					? Paths.SharedFolder
					: Path.Combine(new[] { DataRoot }.Concat(location.Split('.')).ToArray());
				return Path.Combine(folder, rest);
			}

			if (url.StartsWith(SpecialPathScheme, StringComparison.OrdinalIgnoreCase))
			{
				Split(url.Substring(SpecialPathScheme.Length), out location, out rest);
				switch (location.ToLowerInvariant())
				{
					case "librarymanager.sharedconfiglocation":
						return Path.Combine(LibraryManager.SharedConfigLocation, rest);
					case "librarymanager.sharedlibrarieslocation":
						return Path.Combine(LibraryManager.SharedLibrariesLocation, rest);
				}
				throw new ArgumentException("Unknown special path location: " + location, "url");
			}

			return url;
		}

		/// <summary>
		/// Gets the folder under which the named locations lie.
		/// </summary>
		internal static string DataRoot
		{
			get
			{
				return Setting("Sage.DataRoot")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Sage");
			}
		}

		/// <summary>
		/// Reads a setting from the application's appSettings, else from the environment variable of that name.
		/// </summary>
		public static string Setting(string name)
		{
			var value = ConfigurationManager.AppSettings[name];
			if (string.IsNullOrEmpty(value))
			{
				value = Environment.GetEnvironmentVariable(name);
			}
			return string.IsNullOrEmpty(value) ? null : value;
		}

		static void Split(string path, out string location, out string rest)
		{
			path = path.Replace('\\', '/');
			var slash = path.IndexOf('/');
			location = slash < 0 ? path : path.Substring(0, slash);
			rest = slash < 0 ? string.Empty : path.Substring(slash + 1).TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
		}
	}
}
