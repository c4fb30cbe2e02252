using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.ALLAREL.dbo;
using System;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
	/// <summary>
	/// Reads work activity lists, and the rows of the previous field report used to prefill the
	/// current one.
	/// </summary>
	public class PJFRWorkActivitiesSQLService : IPJFRWorkActivitiesSQLService
	{
		#region Constructors

		public PJFRWorkActivitiesSQLService(IPJFRWorkActivitiesSQLRepository repository, IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> validator, IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> validatorPrefill, IPJFieldReportSQLService fieldReportSQLService)
		{
			_repository = repository ?? throw new ArgumentNullException(nameof(repository));
			_validator = validator ?? throw new ArgumentNullException(nameof(validator));
			_validatorPrefill = validatorPrefill ?? throw new ArgumentNullException(nameof(validatorPrefill));
			_fieldReportSQLService = fieldReportSQLService ?? throw new ArgumentNullException(nameof(fieldReportSQLService));
		}

		#endregion Constructors

		#region Members

		private readonly IPJFRWorkActivitiesSQLRepository _repository;
		private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> _validator;
		private readonly IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS> _validatorPrefill;
		private readonly IPJFieldReportSQLService _fieldReportSQLService;

		#endregion Members
		#region IPJFRWorkActivitiesSQLService

		public PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList GetList(PJFRObservationListDTO dto)
		{
			var pjwrRepo = new PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO();

			_validator.ValidateGetList(dto, pjwrRepo);

			return _repository.GetList(dto);
		}

		/// <summary>
		/// Looks up the field report before the given one and lists its activities, keeping the
		/// caller's paging and sort settings.
		/// </summary>
		public PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList> GetListPreFillPrevious(PJFRObservationListDTO dto)
		{
			var pjwrRepo = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS();

			_validatorPrefill.ValidateGetListPreFillPrevious(dto, pjwrRepo);

			// Paging and sorting come from the caller, but the report index is switched to the
			// previous report.
			var previousFieldReport = _fieldReportSQLService.GetPreviousFieldReport(dto.FRID);

			// The previous report is checked here, before its index is read to build the query
			// below.
			_validatorPrefill.ValidatePreviousFieldReport(previousFieldReport);

			var prefillDTO = new PJFRWorkActivitiesListDTO
			{
				FRID = previousFieldReport.Field_Report_Index.Value,
				Skip = dto.Skip,
				Take = dto.Take,
				SortDirection = dto.SortDirection,
				SortField = dto.SortField
			};
			var prefillList = _repository.GetListPreFillPrevious(prefillDTO);

			// The prefill rows are validated before they are returned.
			_validatorPrefill.ValidatePrefills(prefillList.list);

			return new PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList>
			{
				FRID = previousFieldReport.FieldReportIndex.Value,
				PrefillList = prefillList
			};
		}
		#endregion
	}
}
