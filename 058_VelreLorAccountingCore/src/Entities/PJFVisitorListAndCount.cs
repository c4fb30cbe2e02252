/*
 * Names the list-plus-total-count wrapper for full visitor records.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFVisitorListAndCount : PJFObservationList<PJFRVisitorFull> { }
}
