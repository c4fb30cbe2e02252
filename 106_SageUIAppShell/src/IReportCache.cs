namespace Sage.UI.AppShell
{
	/// <summary>
	/// Provides access to a cached report object.
	/// </summary>
	public interface IReportCache
	{
		/// <summary>
		/// Settable, so the cached object can be replaced from outside the cache.
		/// </summary>
		object ReportCache { get; set; }

		void Refresh();
	}
}
