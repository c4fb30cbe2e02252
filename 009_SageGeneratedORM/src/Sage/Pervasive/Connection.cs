using System;
using System.Data.Odbc;

namespace Sage.Pervasive
{
	/// <summary>
	/// An open ODBC connection to a Pervasive database.
	/// </summary>
	public sealed class Connection : IDisposable
	{
		internal Connection(string connectionString)
		{
			OdbcConnection = new OdbcConnection(connectionString);
			OdbcConnection.Open();
		}

		public OdbcConnection OdbcConnection { get; }

		public Command CreateCommand()
		{
			return new Command(OdbcConnection.CreateCommand());
		}

		public void Dispose()
		{
			OdbcConnection.Dispose();
		}
	}
}
