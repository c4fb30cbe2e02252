// Written from its callers (062's RepositoryUnitOfWork and PervasiveTransaction); no source of it was in the first commit.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>The kinds of transaction XioTransaction starts, passed as its group number: serializable for saves, read-only for reads.</summary>
	public enum XioTransactionMode : short
	{
		tsxmSerializable = 0,
		tsxmReadOnly = 1
	}
}
