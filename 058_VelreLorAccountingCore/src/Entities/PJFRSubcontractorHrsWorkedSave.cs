/*
 * Carries one subcontractor hours-worked record to save, with a flag for whether the field report
 * is finalized.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFRSubcontractorHrsWorkedSave
	{
		public bool FieldReportIsFinalized { get; set; }
		public PJFRSubcontractorHrsWorked SubcontractorHrsWorked { get; set; }
	}
}
