/*
 * Names the list-plus-total-count wrapper for full material records.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFMaterialListAndCount : PJFObservationList<PJFRMaterialFull> { }
}
