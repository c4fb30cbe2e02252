// Stand-in for the journal renderer library: a section written line by line under a title.
namespace Sage.Business.Reporting
{
	public interface ISectionWithLines
	{
		void AddLine(string text);

		void AddLine(string text, JournalStringFormat format);

		void AddBlankLine();

		void SetTitle(string title, bool underline, JournalStringFormat format);

		void SetContinueTitle(string title, JournalStringFormat format);
	}
}
