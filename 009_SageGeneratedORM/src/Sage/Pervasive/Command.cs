using System;
using System.Data.Odbc;

namespace Sage.Pervasive
{
	/// <summary>
	/// A command on a Pervasive connection.
	/// </summary>
	public sealed class Command : IDisposable
	{
		private readonly OdbcCommand command;

		internal Command(OdbcCommand command)
		{
			this.command = command;
		}

		/// <summary>
		/// Runs the statement and reads its rows.
		/// </summary>
		public Reader ExecuteQuery(string statement)
		{
			command.CommandText = statement;
			return new Reader(command.ExecuteReader());
		}

		public void Dispose()
		{
			command.Dispose();
		}
	}
}
