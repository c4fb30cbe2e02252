// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>The state of an IDataConnection.</summary>
	public enum ConnectState
	{
		Unopened,
		Open,
		OpenedSimultaneousAccess,
		Closed,
	}
}
