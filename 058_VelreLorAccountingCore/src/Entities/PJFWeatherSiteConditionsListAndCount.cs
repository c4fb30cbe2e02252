/*
 * Names the list-plus-total-count wrapper for full weather and site-conditions records.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFWeatherSiteConditionsListAndCount : PJFObservationList<PJFRWeatherSiteConditionsFull> { }
}
