using System;
using System.Linq;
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
	public class PJFRPayrollTimePrefillService : IPJFRPayrollTimePrefillService
	{
		private readonly IPJFRPayrollSQLService _sqlService;
		private readonly IPJFRPayrollTimeFullService _fullService;
		private readonly IPJFRObservationPrefillPreviousServiceValidator _validator;
		private readonly IPJFRFieldReportParentContextRepository _pjfrFieldReportParentContextRepository;

		public PJFRPayrollTimePrefillService(IPJFRPayrollSQLService sqlService, IPJFRPayrollTimeFullService fullService, IPJFRObservationPrefillPreviousServiceValidator validator, IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository)
		{
			_sqlService = sqlService ?? throw new ArgumentNullException(nameof(sqlService));
			_fullService = fullService ?? throw new ArgumentNullException(nameof(fullService));
			_validator = validator ?? throw new ArgumentNullException(nameof(validator));
			_pjfrFieldReportParentContextRepository = pjfrFieldReportParentContextRepository ?? throw new ArgumentNullException(nameof(pjfrFieldReportParentContextRepository));
		}

		/// <summary>
		/// Existing rows are removed before the prefilled rows are added, so running the prefill
		/// again replaces them instead of doubling them; each save carries the updated parent
		/// context into the next.
		/// </summary>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public void SavePrefillPrevious(int FRID)
		{
			_validator.ValidateSavePrefillPrevious(FRID);

			var prefills = _sqlService.GetListPreFillPrevious(new PJFRObservationListDTO { FRID = FRID });
			var current = _fullService.GetListByFieldReport(new PJFObservationListDTO { frid = FRID }).List;
			_fullService.RemoveList(current.Select(observation => observation.PayrollTime.Payroll_Index), false);
			var fieldReportParentContext = _pjfrFieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey { Field_Report_Index = FRID });

			foreach (var prefillRow in prefills.PrefillList.list)
			{
				var payrollTime = new PJFRPayrollTimeFull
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
				fieldReportParentContext = _fullService.SavePrefillPrevious(payrollTime).FieldReportParentContext;
			}
		}
	}
}
