namespace Sage.Data.CRE.Transactional
{
	public sealed class TransactionGroup
	{
		private int m_number;

		public int Number
		{
			get
			{
				return m_number;
			}
		}

		public void Close()
		{
			// Number 0 means no group, so Close is a no-op then.
			if (m_number != 0)
			{
				short result;
				result = Module1.tsio_remove_transaction_group((short)m_number, false);
				Module1.CheckTsioStatus(result);
				// Zero is set once Module1.CheckTsioStatus returns, whatever the result code was.
				m_number = 0;
			}
		}
	}
}
