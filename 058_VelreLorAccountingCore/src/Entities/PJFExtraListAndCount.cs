/*
 * Names the list-plus-total-count wrapper for full extra records.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFExtraListAndCount : PJFObservationList<PJFRExtraFull> { }
}
