// Written from its caller (SystemConnectionImpl.BeginTransaction); no source of it was in the first commit.
using System;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>A transaction on the system connection, whose tables are read-only: it is started at once and commit and rollback only end it.</summary>
	internal sealed class NoOpTransaction : IDataTransaction
	{
		private readonly IDataConnection _con;
		private TransactionMode _mode;

		public NoOpTransaction(IDataConnection con)
		{
			_con = con;
			_mode = TransactionMode.Started;
		}

		public IDataConnection Connection
		{
			get { return _con; }
		}

		public TransactionMode Mode
		{
			get { return _mode; }
		}

		public void Commit()
		{
			End(TransactionMode.Committed, "commit");
		}

		public void Rollback()
		{
			End(TransactionMode.RolledBack, "rollback");
		}

		private void End(TransactionMode mode, string verb)
		{
			if (_mode != TransactionMode.Started)
				throw new InvalidOperationException(string.Format("May only {0} when a transaction is in progress.", verb));
			_mode = mode;
		}
	}
}
