/*
 * Plugs equipment into the shared prefill-from-previous flow. SavePrefillPrevious hands the report
 * ID to the base class, which reads the previous report's equipment rows through the equipment SQL
 * service. It then removes the current rows by their Equipment_Index, builds a PJFREquipmentSave
 * from each previous row and saves it through the full service. Each save returns the parent
 * context that the next Create receives.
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
	/// Replaces a field report's equipment with copies of the rows from the previous field report.
	/// </summary>
	public class PJFREquipmentPrefillService : PJFRPrefillPreviousService<IPJFREquipmentSQLService, IPJFREquipmentFullService, PJFREquipmentFull, PJFREquipmentSave, PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>, IPJFREquipmentPrefillService
	{
		public PJFREquipmentPrefillService(IPJFREquipmentSQLService sqlService, IPJFREquipmentFullService fullService, IPJFRObservationPrefillPreviousServiceValidator validator, IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository)
			: base(sqlService, fullService, validator, pjfrFieldReportParentContextRepository)
		{
		}

		/// <summary>
		/// The permission attribute guards the public entry point; the protected overrides below
		/// are called from the base class's SavePrefillPreviousRows.
		/// </summary>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public void SavePrefillPrevious(int FRID) => SavePrefillPreviousRows(FRID);

		/// <summary>
		/// Only the row list is used; the previous report's FRID in the returned DTO is dropped,
		/// and paging and sort are whatever the base's DTO holds, since it sets only FRID.
		/// </summary>
		protected override IEnumerable<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> ReadPrefills(PJFRObservationListDTO dto) => _sqlService.GetListPreFillPrevious(dto).PrefillList.list;

		protected override double IndexOf(PJFREquipmentFull observation) => observation.Equipment.Equipment_Index;

		/// <summary>
		/// Only the equipment value is copied from the row; the context passed in is the one left
		/// by the previous save, or the report's stored context for the first row.
		/// </summary>
		protected override PJFREquipmentSave Create(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS prefillRow, PJFRFieldReportParentContext fieldReportParentContext) => new PJFREquipmentSave
		{
			FieldReportParentContext = fieldReportParentContext,
			Equipment = new PJFREquipment { Equipment = prefillRow.Equipment }
		};

		/// <summary>
		/// Returns the context from the save result so the next created row carries it.
		/// </summary>
		protected override PJFRFieldReportParentContext Save(PJFREquipmentSave observation) => _fullService.Save(observation, true).FieldReportParentContext;
	}
}
