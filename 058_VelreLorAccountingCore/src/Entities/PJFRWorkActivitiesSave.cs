/*
 * Carries a work-activities record to save, with the responsible company contact and a job string;
 * Entity returns WorkActivities, so the base class sees it.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFRWorkActivitiesSave : PJFRObservationBase<PJFRWorkActivities, PJFRWorkActivitiesKey>
	{
		public PJContact ResponsibleCompany { get; set; }

		public PJFRWorkActivities WorkActivities { get; set; }

		public string Job { get; set; }

		public override PJFRWorkActivities Entity { get { return WorkActivities; } }
	}
}
