using System;

namespace Sage.Pervasive
{
	/// <summary>
	/// The database of one Pervasive data folder.
	/// </summary>
	public sealed class Database : IDisposable
	{
		private readonly string dataFolder;
		private readonly string connectionString;

		internal Database(string dataFolder, string connectionString)
		{
			this.dataFolder = dataFolder;
			this.connectionString = connectionString;
		}

		/// <summary>
		/// The data folder the database lives in.
		/// </summary>
		public string Name()
		{
			return dataFolder;
		}

		/// <summary>
		/// Opens a new connection to the database.
		/// </summary>
		public Connection CreateConnection()
		{
			return new Connection(connectionString);
		}

		public void Dispose()
		{
		}
	}
}
