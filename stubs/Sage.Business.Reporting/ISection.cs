// Stand-in for the journal renderer library: a block of journal text.
namespace Sage.Business.Reporting
{
	using System.Collections.Generic;

	public interface ISection
	{
		IDictionary<string, SectionColumn> Columns { get; }

		int GetRowCount();

		IEnumerable<string> GetLines();
	}
}
