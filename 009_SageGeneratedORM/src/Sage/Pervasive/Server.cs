using System;
using System.Data.Odbc;

namespace Sage.Pervasive
{
	/// <summary>
	/// A Pervasive data folder reached through an ODBC driver (e.g. "Timberline Data" or
	/// "Pervasive ODBC Engine Interface"), with the login to use.
	/// </summary>
	public sealed class Server : IDisposable
	{
		private readonly string connectionString;
		private readonly string dataFolder;

		public Server(string dataFolder, string driver, string userName, string password)
		{
			this.dataFolder = dataFolder;
			var builder = new OdbcConnectionStringBuilder { Driver = driver };
			builder["DBQ"] = dataFolder;
			if (!string.IsNullOrEmpty(userName))
			{
				builder["UID"] = userName;
				builder["PWD"] = password ?? string.Empty;
			}
			connectionString = builder.ConnectionString;
		}

		public Database GetDatabase()
		{
			return new Database(dataFolder, connectionString);
		}

		public void Dispose()
		{
		}
	}
}
