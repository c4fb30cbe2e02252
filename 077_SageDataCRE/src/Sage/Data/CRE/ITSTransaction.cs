// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>A transaction over a data bridge's connection.</summary>
	public interface ITSTransaction
	{
		LockAction LockAction { get; }

		bool InTransaction();
	}
}
