using System;

namespace Sage.SQL
{
	/// <summary>
	/// A Microsoft SQL Server installer
	/// </summary>
	public class SQLServerInstallation
	{
		/// <summary>
		/// Returns the short name for this asset configure installer
		/// </summary>
		/// <value>The technical short name, but not null</value>
		public string ShortName { get; set; }

		/// <summary>
		/// Returns the official name
		/// </summary>
		/// <value>The official name, but not null</value>
		public string OfficialName { get; set; }

		/// <summary>
		/// Returns the version
		/// </summary>
		/// <value>System.Version for the related installer</value>
		public Version Version { get; set; }

		/// <summary>
		/// Returns the uri
		/// </summary>
		/// <value>The full network path to acquire the related installer</value>
		public string DownloadURI { get; set; }

		/// <summary>
		/// Returns the file size
		/// </summary>
		/// <value>The file size of the related installer</value>
		public long FileSize { get; set; }

		/// <summary>
		/// Returns the file checksum
		/// </summary>
		/// <value>The file checksum of the related installer</value>
		public string Checksum { get; set; }
	}
}
