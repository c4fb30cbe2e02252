// Stand-in for the journal renderer library: a section of side-by-side columns.
namespace Sage.Business.Reporting
{
	public interface ISectionWithColumns
	{
		void AddColumn(string name, int widthPercent);
	}
}
