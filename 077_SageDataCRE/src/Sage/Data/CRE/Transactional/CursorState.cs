// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>The state of an IDataCursor.</summary>
	public enum CursorState
	{
		Unopened,
		Open,
		Closed,
		// Closed because its connection broke off (IBreakableCursor).
		ClosedBreak,
		Broken,
	}
}
