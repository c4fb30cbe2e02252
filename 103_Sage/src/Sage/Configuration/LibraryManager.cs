using System.IO;

namespace Sage.Configuration
{
	/// <summary>
	/// Locates the folders shared by the libraries: their configuration, and their common program files.
	/// </summary>
	public static class LibraryManager
	{
		/// <summary>
		/// Gets the folder of the libraries' shared configuration (DataRoot\SharedConfig; see <see cref="PathRegistrar"/>).
		/// </summary>
		public static string SharedConfigLocation
		{
			get { return Path.Combine(PathRegistrar.DataRoot, "SharedConfig"); }
		}

		/// <summary>
		/// Gets the folder of the libraries' common program files (DataRoot\SharedLibraries).
		/// </summary>
		public static string SharedLibrariesLocation
		{
			get { return Path.Combine(PathRegistrar.DataRoot, "SharedLibraries"); }
		}
	}
}
