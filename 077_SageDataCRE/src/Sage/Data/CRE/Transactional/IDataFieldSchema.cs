// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	public interface IDataFieldSchema
	{
		int FieldCount { get; }
		bool IsValidFieldName(string name);
		int GetFieldNum(string name);
		int GetFieldNumByOrdinal(int ord);
		string GetFieldName(int num);
		string GetFieldDescription(int num);
		System.Type GetFieldType(int num);
	}
}
