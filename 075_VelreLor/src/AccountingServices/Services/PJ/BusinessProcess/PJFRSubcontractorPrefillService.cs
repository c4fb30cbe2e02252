/*
 * Plugs subcontractors into the shared prefill-from-previous flow. The base class reads the
 * previous report's subcontractor rows through the subcontractor SQL service and removes the
 * current ones by Subcontractor_Index. It builds a PJFRSubcontractorSave from each row and saves
 * it through the full service. Each save returns the parent context that the next Create receives.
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
	/// Replaces a field report's subcontractors with copies of the rows from the previous field report.
	/// </summary>
	public class PJFRSubcontractorPrefillService : PJFRPrefillPreviousService<IPJFRSubcontractorSQLService, IPJFRSubcontractorFullService, PJFRSubcontractorFull, PJFRSubcontractorSave, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>, IPJFRSubcontractorPrefillService
	{
		public PJFRSubcontractorPrefillService(IPJFRSubcontractorSQLService sqlService, IPJFRSubcontractorFullService fullService, IPJFRObservationPrefillPreviousServiceValidator validator, IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository)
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
		protected override IEnumerable<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> ReadPrefills(PJFRObservationListDTO dto) => _sqlService.GetListPreFillPrevious(dto).PrefillList.list;

		/// <summary>
		/// The base collects these indexes from the current list and removes those rows before
		/// saving any prefilled one.
		/// </summary>
		protected override double IndexOf(PJFRSubcontractorFull observation) => observation.Subcontractor.Subcontractor_Index;

		/// <summary>
		/// Carries over the trade and the subcontractor's contact, the contact as a key holding
		/// only its ID; the context is the one left by the previous save.
		/// </summary>
		protected override PJFRSubcontractorSave Create(PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS prefillRow, PJFRFieldReportParentContext fieldReportParentContext) => new PJFRSubcontractorSave
		{
			FieldReportParentContext = fieldReportParentContext,
			Subcontractor = new PJFRSubcontractor { Trade = prefillRow.Trade },
			SubcontractorContact = new ABContactKey { Contact_ID = prefillRow.Subcontractor_Contact_ID }
		};

		/// <summary>
		/// Returns the context from the save result so the next created row carries it.
		/// </summary>
		protected override PJFRFieldReportParentContext Save(PJFRSubcontractorSave observation) => _fullService.Save(observation, true).FieldReportParentContext;
	}
}
