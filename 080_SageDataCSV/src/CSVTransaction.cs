using System;
using System.Data;

namespace Sage.Data.CSV
{
	/// <summary>
	/// Transaction of a CSVConnection. Every CSV command writes the file as it runs, so there is
	/// nothing held back to commit or roll back.
	/// </summary>
	public class CSVTransaction : IDbTransaction
	{
		CSVConnection _connection;

		public void BeginTransaction(CSVConnection connection)
		{
			_connection = connection;
		}

		public IDbConnection Connection
		{
			get { return _connection; }
		}

		public IsolationLevel IsolationLevel
		{
			get { return IsolationLevel.Unspecified; }
		}

		public void Commit() {}

		public void Rollback() {}

		public void Dispose() {}
	}
}
