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
	/// Replaces a field report's equipment with copies of the rows from the previous field report.
	/// </summary>
	public class PJFREquipmentPrefillService : IPJFREquipmentPrefillService
	{
		private readonly IPJFREquipmentSQLService _sqlService;
		private readonly IPJFREquipmentFullService _fullService;
		private readonly IPJFRObservationPrefillPreviousServiceValidator _validator;
		private readonly IPJFRFieldReportParentContextRepository _pjfrFieldReportParentContextRepository;

		public PJFREquipmentPrefillService(IPJFREquipmentSQLService sqlService, IPJFREquipmentFullService fullService, IPJFRObservationPrefillPreviousServiceValidator validator, IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository)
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
			_fullService.RemoveList(current.Select(observation => observation.Equipment.Equipment_Index), false);
			var fieldReportParentContext = _pjfrFieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey { Field_Report_Index = FRID });

			foreach (var prefillRow in prefills.PrefillList.list)
			{
				var equipment = new PJFREquipmentSave
				{
					FieldReportParentContext = fieldReportParentContext,
					Equipment = new PJFREquipment { Equipment = prefillRow.Equipment }
				};
				fieldReportParentContext = _fullService.Save(equipment, true).FieldReportParentContext;
			}
		}
	}
}
