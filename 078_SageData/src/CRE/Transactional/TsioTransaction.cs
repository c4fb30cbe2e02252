/*
 * Wraps one engine transaction on a connection's transaction group: the constructor starts it, and
 * Commit or Rollback ends it. Mode moves from Error to Started, then to Committed or RolledBack.
 * Dispose rolls back only a transaction still marked Started.
 */
using System;

namespace Sage.Data.CRE.Transactional
{
	public sealed class TsioTransaction : IDataTransaction, IDisposable
	{
		private IDataConnection m_con;

		private TransactionMode m_mode;

		public TsioTransaction(IDataConnection con)
		{
			m_con = con;
			m_mode = TransactionMode.Error;

			var connection = m_con;
			// A null connection throws ArgumentException before any engine call is made.
			if (connection == null)
			{
				throw new ArgumentException();
			}

			short result;
			short tgn = (short)connection.TransactionGroup;
			result = Module1.tsio_start_transaction(false, tgn);
			Module1.CheckTsioStatus(result, 0, false, "Error starting transaction", "");
			// Started is set only after the start result has been passed to Module1.CheckTsioStatus.
			m_mode = TransactionMode.Started;
		}

		private void Destroy()
		{
			if (m_mode == TransactionMode.Started)
			{
				Rollback();
			}
		}


		public IDataConnection Connection => m_con;

		public TransactionMode Mode => m_mode;

		public void Commit()
		{
			short result;
			// Started drops to Error before the engine call. If the commit fails or the group has
			// no transaction running, Mode stays Error and Dispose does not attempt a rollback on
			// top.
			if (m_mode == TransactionMode.Started)
			{
				m_mode = TransactionMode.Error;
			}
			short tgn = (short)m_con.TransactionGroup;
			if (Module1.tsio_is_in_transaction(tgn))
			{
				result = Module1.tsio_commit_transaction(false, tgn);
				Module1.CheckTsioStatus(result, 0, false, "Error committing transaction", "");
				m_mode = TransactionMode.Committed;
			}
			else
			{
				throw new InvalidOperationException("May only commit when a transaction is in progress.");
			}
		}

		public void Rollback()
		{
			short result;
			if (m_mode == TransactionMode.Started)
			{
				m_mode = TransactionMode.Error;
			}
			// The engine, not Mode, decides whether there is anything to roll back. With no
			// transaction running on the group, the call throws even when this object had been
			// Started.
			short tgn = (short)m_con.TransactionGroup;
			if (Module1.tsio_is_in_transaction(tgn))
			{
				result = Module1.tsio_rollback_transaction(false, tgn);
				Module1.CheckTsioStatus(result, 0, false, "Error rolling back transaction", "");
				m_mode = TransactionMode.RolledBack;
			}
			else
			{
				throw new InvalidOperationException("May only rollback when a transaction is in progress.");
			}
		}

		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Destroy();
			}
		}

		#region "IDisposable Support"
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
