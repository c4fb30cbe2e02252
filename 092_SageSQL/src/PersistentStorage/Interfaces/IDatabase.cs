namespace Sage.PersistentStorage.Interfaces
{
	/// <summary>
	/// A database on a server. Callers cast to the provider's own class for its members.
	/// </summary>
	public interface IDatabase : System.IDisposable
	{
		string GetDatabaseType();

		IConnection CreateIConnection();
	}
}
