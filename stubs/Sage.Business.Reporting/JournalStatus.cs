// Stand-in for the journal renderer library: the outcome of producing a journal.
namespace Sage.Business.CRE
{
	public enum JournalStatus
	{
		Printed,
		Saved,
		PrintError,
		SaveError
	}
}
