// Written from its callers (the connections set it before any BeginTransaction; 065/071 create one); no source of it was in the first commit.
using System;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>The transaction a connection reports while none has begun: it is never active and has nothing to commit or roll back.</summary>
	public sealed class EmptyTransaction : IDataTransaction
	{
		private readonly IDataConnection _con;

		public EmptyTransaction(IDataConnection con)
		{
			_con = con;
		}

		public IDataConnection Connection
		{
			get { return _con; }
		}

		public TransactionMode Mode
		{
			get { return TransactionMode.Error; }
		}

		public void Commit()
		{
			throw new InvalidOperationException("May only commit when a transaction is in progress.");
		}

		public void Rollback()
		{
			throw new InvalidOperationException("May only rollback when a transaction is in progress.");
		}
	}
}
