// Written from its caller (062's PervasiveTransaction); no source of it was in the first commit.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// The transaction group a XioTransaction is started in when no connection supplies one. Group 0
	/// means no group (TransactionGroup), so the read-only group is 1.
	/// </summary>
	public enum XioTransactionMode : short
	{
		tsxmReadOnly = 1
	}
}
