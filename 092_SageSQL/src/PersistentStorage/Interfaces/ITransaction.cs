namespace Sage.PersistentStorage.Interfaces
{
	/// <summary>
	/// A transaction on a connection. Callers cast to the provider's own class for its members.
	/// </summary>
	public interface ITransaction
	{
		ICommand CreateICommand();
	}
}
