namespace Sage.PersistentStorage.Interfaces
{
	/// <summary>
	/// A record that a transaction reads and writes. Callers cast to the provider's own class for its members.
	/// </summary>
	public interface IRecord
	{
	}
}
