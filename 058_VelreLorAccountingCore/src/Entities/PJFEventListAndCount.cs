/*
 * Names the list-plus-total-count wrapper for full event records.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFEventListAndCount : PJFObservationList<PJFREventFull> { }
}
