// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>Cursor caching and the cache-flush notifications of a data bridge.</summary>
	public interface IDataBridgeCacheManagement
	{
		event ConnectionRefreshedEventHandler ConnectionRefreshed;

		event TableChangedHandler TableChanged;

		void DelayCacheFlush(bool delay);

		void FlushCache();

		void StartCursorCaching();

		void StopCursorCaching();
	}
}
