// Stand-in for the journal renderer library: a section of columns, each column's texts joined row by row.
namespace Sage.Business.Reporting
{
	using System.Collections.Generic;
	using System.Linq;
	using Sage.Business.CRE;

	public class SectionWithColumns : ISection, ISectionWithColumns
	{
		public SectionWithColumns(FormattingService formattingService)
		{
		}

		public IDictionary<string, SectionColumn> Columns { get; } = new Dictionary<string, SectionColumn>();

		public void AddColumn(string name, int widthPercent)
		{
			this.Columns.Add(name, new SectionColumn(widthPercent));
		}

		public int GetRowCount()
		{
			return this.Columns.Values.Select(c => c.Texts.Count).DefaultIfEmpty(0).Max();
		}

		public IEnumerable<string> GetLines()
		{
			for (var row = 0; row < this.GetRowCount(); row++)
			{
				yield return string.Join("\t", this.Columns.Values.Select(c => row < c.Texts.Count ? c.Texts[row] : string.Empty));
			}
		}
	}
}
