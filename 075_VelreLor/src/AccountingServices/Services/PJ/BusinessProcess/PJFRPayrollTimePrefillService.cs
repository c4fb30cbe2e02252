/*
 * Plugs payroll time into the shared prefill-from-previous flow. The base class reads the previous
 * report's payroll rows through the payroll SQL service and removes the current entries by
 * Payroll_Index. It builds a PJFRPayrollTimeFull from each row and saves it, passing each save's
 * parent context on to the next row. Saving uses the full service's dedicated prefill save rather
 * than its general Save.
 */
using System.Collections.Generic;
using Sage.ALLAREL.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
	/// <summary>
	/// Replaces a field report's payroll time entries with copies of the rows from the previous field report.
	/// </summary>
	public class PJFRPayrollTimePrefillService : PJFRPrefillPreviousService<IPJFRPayrollSQLService, IPJFRPayrollTimeFullService, PJFRPayrollTimeFull, PJFRPayrollTimeFull, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>, IPJFRPayrollTimePrefillService
	{
		public PJFRPayrollTimePrefillService(IPJFRPayrollSQLService sqlService, IPJFRPayrollTimeFullService fullService, IPJFRObservationPrefillPreviousServiceValidator validator, IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository)
			: base(sqlService, fullService, validator, pjfrFieldReportParentContextRepository)
		{
		}

		/// <summary>
		/// The permission attribute guards the public entry point; the protected overrides are
		/// called from the base class's SavePrefillPreviousRows.
		/// </summary>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public void SavePrefillPrevious(int FRID) => SavePrefillPreviousRows(FRID);

		/// <summary>
		/// Only the row list is used; the previous report's FRID returned with it is dropped.
		/// </summary>
		protected override IEnumerable<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> ReadPrefills(PJFRObservationListDTO dto) => _sqlService.GetListPreFillPrevious(dto).PrefillList.list;

		/// <summary>
		/// The base removes the current entries by these indexes before any prefilled row is saved,
		/// so rerunning the prefill does not double them.
		/// </summary>
		protected override double IndexOf(PJFRPayrollTimeFull observation) => observation.PayrollTime.Payroll_Index;

		/// <summary>
		/// Copies the employee, pay ID, extra, cost code and category from the row; every other
		/// payroll time value starts unset on the new entry.
		/// </summary>
		protected override PJFRPayrollTimeFull Create(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS prefillRow, PJFRFieldReportParentContext fieldReportParentContext) => new PJFRPayrollTimeFull
		{
			FieldReportParentContext = fieldReportParentContext,
			PayrollTime = new PJFRPayrollTime
			{
				PR_Employee_ID = prefillRow.PR_Employee_ID,
				Payroll_Pay_ID = prefillRow.Payroll_Pay_ID,
				Extra = prefillRow.Extra,
				Cost_Code = prefillRow.Cost_Code,
				Category = prefillRow.Category
			}
		};

		/// <summary>
		/// Unlike the equipment, labor and subcontractor services, this goes through the full
		/// service's SavePrefillPrevious instead of Save(observation, true); its result's context
		/// is passed on to the next row.
		/// </summary>
		protected override PJFRFieldReportParentContext Save(PJFRPayrollTimeFull observation) => _fullService.SavePrefillPrevious(observation).FieldReportParentContext;
	}
}
