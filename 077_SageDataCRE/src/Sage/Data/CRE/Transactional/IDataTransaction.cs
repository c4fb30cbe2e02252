// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A transaction begun on a data connection.</summary>
	public interface IDataTransaction
	{
		IDataConnection Connection { get; }

		TransactionMode Mode { get; }

		void Commit();

		void Rollback();
	}
}
