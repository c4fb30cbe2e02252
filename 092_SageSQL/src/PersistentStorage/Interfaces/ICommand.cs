namespace Sage.PersistentStorage.Interfaces
{
	/// <summary>
	/// A command run on a connection. Callers cast to the provider's own class for its members.
	/// </summary>
	public interface ICommand : System.IDisposable
	{
	}
}
