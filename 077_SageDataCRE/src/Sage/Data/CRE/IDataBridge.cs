// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
using System.Collections;
using System.Collections.Specialized;
using System.Data;

namespace Sage.Data.CRE
{
	/// <summary>The relational view of a CRE data folder that stored procedures (xSQL and system) run against.</summary>
	public interface IDataBridge
	{
		string DataFolder { get; }

		string GetTableName(string path, string recordType);

		void TestConnection(string datafolder, string connectiontype, string username, string password, OpenOptions options);

		void OpenConnection(string datafolder, string connectiontype, string username, string password, OpenOptions options);

		IDataBridge GetSystemConnection();

		void CloseConnection();

		void CreateFile(string fileName, string dictionaryName, int fileCode);

		bool ValidTableName(string tablename);

		ArrayList GetFields(string tablename);

		void GetFieldDefSchema(DataTable table);

		ITSFieldInfo GetFieldObject(string tableName, string fieldName);

		DataTable ExecuteScan(string tablename, string filters, Hashtable parameterHash, Hashtable tableAliases, StringCollection selectFields, Hashtable fieldAliases, LockAction lockAction);

		DataTable ExecuteScan(string tablename, string filters, Hashtable parameterHash, Hashtable tableAliases, StringCollection selectFields, Hashtable fieldAliases, LockAction lockAction, string sortClause);

		void ExecuteNonQuery(string tablename, string filters, Hashtable parameterHash, Hashtable values, QueryType querytype, out int recordsAffected);

		void ExecuteNonQuery(string tablename, string filters, Hashtable parameterHash, Hashtable values, QueryType querytype, DataTable selectBackColumns, out int recordsAffected);

		ITSTransaction GetTransaction();

		string[] GetTableNames();
	}
}
