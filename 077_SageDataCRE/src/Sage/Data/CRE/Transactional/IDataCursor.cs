// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	public interface IDataCursor : System.IDisposable
	{
		IDataConnection Connection { get; }
		IDataRecordBuffer RecordBuffer { get; }
		IDataIndexSchema IndexSchema { get; }
		CursorState State { get; }
		int RecordCount { get; }
		int Index { get; set; }
		void Close();
		event System.EventHandler Closed;
		bool FetchNext();
		bool FetchPrevious();
		bool FetchCurrent();
		bool FetchFirst();
		bool FetchLast();
		bool FetchEQ();
	}
}
