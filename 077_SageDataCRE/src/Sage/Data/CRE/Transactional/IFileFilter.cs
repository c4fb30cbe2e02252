// Part of the CRE data interface layer (no source of it was in the first commit): written from its caller (DataBridge filters a cursor by file when the cursor offers it).
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A cursor that can be limited to the rows of the files a filter text names.</summary>
	public interface IFileFilter
	{
		void FilterOnFile(string filter);
	}
}
