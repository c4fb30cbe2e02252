// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	public interface IVirtualDataFile
	{
		string FileName { get; }
		CursorMode Mode { get; }
		int TransactionGroup { get; }
		int FileNum { get; }
		IVirtualDictionary Dictionary { get; }
		IVirtualData Data { get; }
		int ActivateKey(int keyNumber, bool activate);
		void Open(string filename, CursorMode mode);
		void Open(string filename, int transactionGroup, CursorMode mode, bool standardLookup);
		void Close();
	}
}
