/*
 * Names the list-plus-total-count wrapper for full labor records.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFLaborListAndCount : PJFObservationList<PJFRLaborFull> { }
}
