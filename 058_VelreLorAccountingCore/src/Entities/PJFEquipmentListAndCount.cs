/*
 * Names the list-plus-total-count wrapper for full equipment records.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFEquipmentListAndCount : PJFObservationList<PJFREquipmentFull> { }
}
