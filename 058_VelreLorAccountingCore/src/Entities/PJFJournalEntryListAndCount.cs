/*
 * Names the list-plus-total-count wrapper for full journal entry records.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFJournalEntryListAndCount : PJFObservationList<PJFRJournalEntryFull> { }
}
