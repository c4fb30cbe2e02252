/*
 * Carries a subcontractor record to save, together with its hours-worked rows and a subcontractor
 * contact key. Entity returns Subcontractor, so code that works through the base class sees the
 * same record.
 */
namespace VelreLor.AccountingCore.Entities
{
	using System.Collections.Generic;
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFRSubcontractorSave : PJFRObservationBase<PJFRSubcontractor, PJFRSubcontractorKey>
	{
		public IEnumerable<PJFRSubcontractorHrsWorked> HoursWorked { get; set; }

		public PJFRSubcontractor Subcontractor { get; set; }

		public ABContactKey SubcontractorContact { get; set; }

		public override PJFRSubcontractor Entity { get { return this.Subcontractor; } }
	}
}
