// Stand-in for the report designer library: one report design listed in an application's report menu.
namespace Sage.Business.Reporting
{
	public interface IDesignInfo
	{
		string Title { get; }

		string ReportPath { get; }

		int ReportType { get; }
	}
}
