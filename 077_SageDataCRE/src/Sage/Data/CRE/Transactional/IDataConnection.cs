// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// A connection to one data folder (accounting, system ... see ConnectionFactory): its cursors, schema,
	/// formatter and transactions. The members are those every provider connection implements.
	/// </summary>
	public interface IDataConnection
	{
		event ConnectionRefreshedEventHandler ConnectionRefreshed;

		/// <summary>The data folder the connection opens.</summary>
		string DatabaseQualifier { get; set; }

		NameMode NamingMode { get; set; }

		string UserID { get; set; }

		string Password { get; set; }

		ConnectState State { get; }

		IDataSchema Schema { get; }

		int TransactionGroup { get; }

		IDataTransaction CurrentTransaction { get; }

		void Open();

		void TestConnection();

		void Close();

		void CreateFile(string fileName, string dictionaryName, int fileCode);

		IDataCursor CreateCursor(string name);

		IDataCursor CreateCursor(string name, CursorMode mode, bool open_incompatible);

		IDataFormat CreateFormatter();

		IDataTransaction BeginTransaction();

		void SetKeepDataFilesOpen(bool bKeepDataFilesOpen);
	}
}
