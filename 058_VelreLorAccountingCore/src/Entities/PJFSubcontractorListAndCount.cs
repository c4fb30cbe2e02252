/*
 * Names the list-plus-total-count wrapper for full subcontractor records.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFSubcontractorListAndCount : PJFObservationList<PJFRSubcontractorFull> { }
}
