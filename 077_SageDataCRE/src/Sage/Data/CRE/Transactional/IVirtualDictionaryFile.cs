// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	public interface IVirtualDictionaryFile
	{
		string FileName { get; }
		CursorMode Mode { get; }
		int FileNum { get; }
		IVirtualDictionary Dictionary { get; }
		void Open(string filename, CursorMode mode);
		void Close();
	}
}
