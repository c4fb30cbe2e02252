namespace Sage.PersistentStorage.Interfaces
{
	/// <summary>
	/// An open connection to a database. Callers cast to the provider's own class for its members.
	/// </summary>
	public interface IConnection : System.IDisposable
	{
		void UseITransaction(System.Action<ITransaction> action, bool autoCommit = true, string transactionName = "", bool openEncryptionKey = false, bool pseudoTransaction = false);
	}
}
