// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>
	/// The locking a scan performs on what it reads. Generated procedures name None, Lock and Unlock; the bridge
	/// reads Lock as LockIfRetrieved and Unlock as UnlockAll. ExplicitLock is the mode of a transaction.
	/// </summary>
	public enum LockAction
	{
		None = 0,
		NoLocking = None,
		NOLock = None,
		Unchanged = 1,
		LockIfRetrieved = 2,
		Lock = LockIfRetrieved,
		UnlockAll = 3,
		Unlock = UnlockAll,
		ExplicitLock = 4,
	}
}
