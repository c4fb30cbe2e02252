// Stand-in for the journal renderer library: the text of one column of a section.
namespace Sage.Business.Reporting
{
	using System.Collections.Generic;

	public class SectionColumn
	{
		public SectionColumn(int widthPercent)
		{
			this.WidthPercent = widthPercent;
		}

		public int WidthPercent { get; private set; }

		public List<string> Texts { get; } = new List<string>();

		public void AddText(string text)
		{
			this.Texts.Add(text);
		}

		public void AddText(string text, JournalStringFormat format)
		{
			this.Texts.Add(text);
		}
	}
}
