/*
 * Names the list-plus-total-count wrapper for full payroll time records.
 */
namespace VelreLor.AccountingCore.Entities
{
	using VelreLor.AccountingCore.Enums.PJ;

	public class PJFPayrollTimeListAndCount : PJFObservationList<PJFRPayrollTimeFull> { }
}
