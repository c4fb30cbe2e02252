/*
 * Names the list-plus-total-count wrapper for full work-activities records.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFWorkActivitiesListAndCount : PJFObservationList<PJFRWorkActivitiesFull> { }
}
