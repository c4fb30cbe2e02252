// Written from its caller (DataBridge); no source of it was in the first commit.
using System.Collections.Generic;
using Sage.Data.CRE.Transactional;

namespace Sage.Data.CRE
{
	/// <summary>
	/// The transaction state a data bridge consults: whether its connection has a transaction running, and the
	/// tables read under an explicit-lock transaction, whose locking cursors stay open while it runs.
	/// </summary>
	internal sealed class TSTransaction : ITSTransaction
	{
		private readonly IDataConnection _connection;
		private readonly bool _openCompatible;
		private readonly Dictionary<string, IDataCursor> _tableCursors = new Dictionary<string, IDataCursor>();

		public TSTransaction(IDataConnection connection, bool openCompatible)
		{
			_connection = connection;
			_openCompatible = openCompatible;
		}

		/// <summary>How reads inside the transaction lock (None: the bridge's own lock action applies).</summary>
		public LockAction LockAction { get; } = LockAction.None;

		public bool InTransaction()
		{
			IDataTransaction txn = _connection.CurrentTransaction;
			return txn != null && txn.Mode == TransactionMode.Started;
		}

		/// <summary>Opens a locking cursor on a table read inside the transaction (once per table).</summary>
		public void AddTableCursor(string tablename)
		{
			if (!_tableCursors.ContainsKey(tablename))
				_tableCursors.Add(tablename, _connection.CreateCursor(tablename, CursorMode.Lock, !_openCompatible));
		}
	}
}
