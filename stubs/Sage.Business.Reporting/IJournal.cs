// Stand-in for the journal renderer library: the settings of one journal output.
namespace Sage.Business.CRE
{
	using System.Drawing.Printing;

	public interface IJournal
	{
		string DataType { get; set; }
		string Title { get; set; }
		PrinterSettings Settings { get; set; }
		string FilePath { get; set; }
		string FileType { get; set; }
		string CriteriaDescription { get; set; }
		JournalStatus Status { get; set; }
	}
}
