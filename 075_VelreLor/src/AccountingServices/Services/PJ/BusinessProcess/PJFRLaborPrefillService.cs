/*
 * Plugs labor into the shared prefill-from-previous flow. The base class reads the previous
 * report's labor rows through the labor SQL service and removes the current labor by Labor_Index.
 * It then builds a PJFRLaborFull from each row and saves it through the full service. Here the
 * same type serves as both the listed and the saved observation, and each save hands its parent
 * context to the next row.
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
	/// Replaces a field report's labor entries with copies of the rows from the previous field report.
	/// </summary>
	public class PJFRLaborPrefillService : PJFRPrefillPreviousService<IPJFRLaborSQLService, IPJFRLaborFullService, PJFRLaborFull, PJFRLaborFull, PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>, IPJFRLaborPrefillService
	{
		public PJFRLaborPrefillService(IPJFRLaborSQLService sqlService, IPJFRLaborFullService fullService, IPJFRObservationPrefillPreviousServiceValidator validator, IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository)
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
		/// Only the row list is used; the previous report's FRID returned alongside it is dropped.
		/// </summary>
		protected override IEnumerable<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> ReadPrefills(PJFRObservationListDTO dto) => _sqlService.GetListPreFillPrevious(dto).PrefillList.list;

		/// <summary>
		/// The base collects these indexes from the current labor list and removes those rows
		/// before any prefilled row is saved.
		/// </summary>
		protected override double IndexOf(PJFRLaborFull observation) => observation.Labor.Labor_Index;

		/// <summary>
		/// Only the employee's contact ID is carried over; the labor record starts as a new empty
		/// PJFRLabor, so no other labor values from the previous report are copied.
		/// </summary>
		protected override PJFRLaborFull Create(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS prefillRow, PJFRFieldReportParentContext fieldReportParentContext) => new PJFRLaborFull
		{
			FieldReportParentContext = fieldReportParentContext,
			Labor = new PJFRLabor(),
			Employee = new PJContact { ABContact = new ABContact { Contact_ID = prefillRow.Employee_Contact_ID } }
		};

		/// <summary>
		/// Returns the context from the save result so the next created row carries it.
		/// </summary>
		protected override PJFRFieldReportParentContext Save(PJFRLaborFull observation) => _fullService.Save(observation, true).FieldReportParentContext;
	}
}
