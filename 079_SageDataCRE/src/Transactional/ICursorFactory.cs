// The cursor factories of the CRE provider (no source of it was in the first commit): written from its implementers; internal like TableSchemaInfo, which it returns.
namespace Sage.Data.CRE.Transactional
{
	internal interface ICursorFactory
	{
		TableSchemaInfo[] GetTables();
		IDataCursor CursorFactory(string tableName, string tableType, CursorMode mode, bool open_incompatible);
		void Close();
	}
}
