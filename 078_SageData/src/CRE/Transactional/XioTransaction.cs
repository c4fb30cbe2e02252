/*
 * Wraps one transaction on a numbered group against a data folder; the constructor starts it, and
 * Commit or Rollback ends it through the folder's handle. The group number is either given
 * directly or taken from a connection's TransactionGroup. Before each end call the engine is asked
 * whether the group has a transaction running. Dispose rolls back only while Mode is still
 * Started.
 */
using System;

namespace Sage.Data.CRE.Transactional
{
	public sealed class XioTransaction : IDataTransaction, IDisposable
	{
		/// <summary>The group number that starts a serializable (read-write) transaction; RepositoryUnitOfWork saves under it.</summary>
		public const short XIO_SERIALIZABLE = (short)XioTransactionMode.tsxmSerializable;

		private IDataConnection m_con;

		private short m_tgn;

		private IVirtualDataFolder m_df;

		private TransactionMode m_mode;

		private unsafe void* DataFolder => m_df.Handle.ToPointer();

		public unsafe XioTransaction(short tgn, IVirtualDataFolder df)
		{
			// This form leaves Connection null; only the folder is required, and a null folder
			// throws ArgumentException.
			m_tgn = tgn;
			m_df = df;
			m_mode = TransactionMode.Error;
			m_con = null;

			var folder = m_df;
			if (folder == null)
			{
				throw new ArgumentException();
			}

			Module1.CheckXioStatus(Module1.vk(folder.Handle.ToPointer(), m_tgn), 0, false, "Error starting transaction", "", 0);
			m_mode = TransactionMode.Started;
		}

		public unsafe XioTransaction(IDataConnection con, IVirtualDataFolder df)
		{
			m_con = con;
			m_df = df;
			m_mode = TransactionMode.Error;

			var connection = m_con;
			if (connection != null && m_df != null)
			{
				// The int group number is cast to short, so a value outside that range wraps.
				m_tgn = (short)connection.TransactionGroup;
				Module1.CheckXioStatus(Module1.vk(m_df.Handle.ToPointer(), m_tgn), 0, false, "Error starting transaction", "", 0);
				m_mode = TransactionMode.Started;
			}
			else
			{
				throw new ArgumentException();
			}
		}

		private void Destroy()
		{
			if (m_mode == TransactionMode.Started)
			{
				Rollback();
			}
		}


		public IDataConnection Connection => m_con;

		/// <summary>Whether the engine has a transaction running for the group, as Commit and Rollback ask.</summary>
		public static bool InTransaction(short tgn) => Module1.tsio_is_in_transaction(tgn);

		public TransactionMode Mode => m_mode;

		public unsafe void Commit()
		{
			// Started falls to Error first, so a failed or refused commit leaves Mode at Error and
			// Dispose skips its rollback.
			if (m_mode == TransactionMode.Started)
			{
				m_mode = TransactionMode.Error;
			}
			if (Module1.tsio_is_in_transaction(m_tgn))
			{
				Module1.CheckXioStatus(Module1.vj(m_df.Handle.ToPointer(), m_tgn), 0, false, "Error committing transaction", "", 0);
				m_mode = TransactionMode.Committed;
			}
			else
			{
				throw new InvalidOperationException("May only commit when a transaction is in progress.");
			}
		}

		public unsafe void Rollback()
		{
			if (m_mode == TransactionMode.Started)
			{
				m_mode = TransactionMode.Error;
			}
			// When the engine reports no transaction for the group, this throws
			// InvalidOperationException. Reached from Dispose while Mode is Started, that
			// exception comes out of Dispose.
			if (Module1.tsio_is_in_transaction(m_tgn))
			{
				Module1.CheckXioStatus(Module1.vi(m_df.Handle.ToPointer(), m_tgn), 0, false, "Error rolling back transaction", "", 0);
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
