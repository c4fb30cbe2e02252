// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>The state of a data transaction (TsioTransaction, XioTransaction).</summary>
	public enum TransactionMode
	{
		Error,
		Started,
		Active = Started,
		ActiveTransaction = Started,
		Committed,
		RolledBack,
		tsTransModeNoLock,
	}
}
