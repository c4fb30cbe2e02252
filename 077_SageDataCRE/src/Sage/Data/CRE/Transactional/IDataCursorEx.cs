// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	public interface IDataCursorEx
	{
		bool FetchGE();
		bool FetchGT();
		bool FetchDefaults();
		int FetchCount();
	}
}
