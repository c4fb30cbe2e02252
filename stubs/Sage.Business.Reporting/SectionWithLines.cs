// Stand-in for the journal renderer library: a section of lines kept as text.
namespace Sage.Business.Reporting
{
	using System.Collections.Generic;
	using System.Linq;
	using Sage.Business.CRE;

	public class SectionWithLines : ISection, ISectionWithLines
	{
		private readonly List<string> lines = new List<string>();
		private string title;

		public SectionWithLines(FormattingService formattingService)
		{
		}

		public IDictionary<string, SectionColumn> Columns { get; } = new Dictionary<string, SectionColumn>();

		public int GetRowCount()
		{
			return this.lines.Count;
		}

		public IEnumerable<string> GetLines()
		{
			return this.title == null ? this.lines : new[] { this.title }.Concat(this.lines);
		}

		public void AddLine(string text)
		{
			this.lines.Add(text);
		}

		public void AddLine(string text, JournalStringFormat format)
		{
			this.lines.Add(text);
		}

		public void AddBlankLine()
		{
			this.lines.Add(string.Empty);
		}

		public void SetTitle(string title, bool underline, JournalStringFormat format)
		{
			this.title = title;
		}

		/// <summary>The continued title heads only later pages, which text output does not have.</summary>
		public void SetContinueTitle(string title, JournalStringFormat format)
		{
		}
	}
}
