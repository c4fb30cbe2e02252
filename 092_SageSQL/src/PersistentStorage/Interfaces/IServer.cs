namespace Sage.PersistentStorage.Interfaces
{
	/// <summary>
	/// A database server (Sage.SQL.Server, Sage.Pervasive.Server). Callers cast to the provider's own class for its members.
	/// </summary>
	public interface IServer
	{
	}
}
