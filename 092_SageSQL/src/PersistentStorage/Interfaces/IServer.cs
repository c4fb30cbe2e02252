namespace Sage.PersistentStorage.Interfaces
{
	/// <summary>
	/// A database server (Sage.SQL.Server, Sage.Pervasive.Server), released by its users (using). Callers cast to the provider's own class for its members.
	/// </summary>
	public interface IServer : System.IDisposable
	{
	}
}
