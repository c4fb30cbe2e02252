namespace Sage.PersistentStorage.Interfaces
{
	/// <summary>
	/// The rows a command returns. Callers cast to the provider's own class for its members.
	/// </summary>
	public interface IReader : System.IDisposable
	{
	}
}
