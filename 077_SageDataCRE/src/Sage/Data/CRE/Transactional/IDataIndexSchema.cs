// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	public interface IDataIndexSchema
	{
		int IndexCount { get; }
		int GetIndexNum(string name);
		string GetIndexName(int num);
		int GetIndexNumByOrdinal(int ord);
		string[] GetIndexFieldNames(int num);
		int[] GetIndexFieldNumbers(int num);
	}
}
