/*
 * Replaces a field report's work activities with copies of the prefill rows taken from the
 * previous report. Validation and the prefill read come first. The current activities are then
 * removed, the parent context is loaded and each prefill row is saved in turn. Each save returns
 * an updated parent context, which is carried into the next save instead of being read again.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using System;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
	public class PJFRWorkActivitiesPrefillService : IPJFRWorkActivitiesPrefillService
	{
		#region Constructors

		public PJFRWorkActivitiesPrefillService(IPJFRWorkActivitiesSQLService pjfrWorkActivitiesSQLService, IPJFRWorkActivitiesFullService pjfrWorkActivitiesService, IPJFRObservationPrefillPreviousServiceValidator validator, IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository)
		{
			_pjfrWorkActivitiesSQLService = pjfrWorkActivitiesSQLService ?? throw new ArgumentNullException(nameof(pjfrWorkActivitiesSQLService));
			_pjfrWorkActivitiesService = pjfrWorkActivitiesService ?? throw new ArgumentNullException(nameof(pjfrWorkActivitiesService));
			_validator = validator ?? throw new ArgumentNullException(nameof(validator));
			_pjfrFieldReportParentContextRepository = pjfrFieldReportParentContextRepository ?? throw new ArgumentNullException(nameof(pjfrFieldReportParentContextRepository));
		}

		#endregion Constructors

		#region Members

		private readonly IPJFRWorkActivitiesSQLService _pjfrWorkActivitiesSQLService;
		private readonly IPJFRWorkActivitiesFullService _pjfrWorkActivitiesService;
		private readonly IPJFRObservationPrefillPreviousServiceValidator _validator;
		private readonly IPJFRFieldReportParentContextRepository _pjfrFieldReportParentContextRepository;
		#endregion Members

		#region IPJFRWorkActivitiesPrefillService

		[SageRequiredPermission(Task = "MP > Field Reports")]
		public void SavePrefillPrevious(int FRID, IJCPostingServiceFactory jcPostingServiceFactory)
		{
			_validator.ValidateSavePrefillPrevious(FRID);

			// Reading the prefill rows before removing anything lets the validators inside
			// GetListPreFillPrevious reject the request while the current activities are still in
			// place.
			var prefills = _pjfrWorkActivitiesSQLService.GetListPreFillPrevious(new PJFRWorkActivitiesListDTO { FRID = FRID });
			var currentWorkActivities = _pjfrWorkActivitiesService.GetListByFieldReport(new PJFObservationListDTO { frid = FRID }).List;
			// Every current activity of this report is removed by its index before the copies are
			// added.
			_pjfrWorkActivitiesService.RemoveList(currentWorkActivities.Select(observation => observation.WorkActivities.Wrk_Activity_Index), false);
			// Loaded after the removal, so the first save starts from the context as it stands
			// once the old activities are gone.
			var fieldReportParentContext = _pjfrFieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey { Field_Report_Index = FRID });

			foreach (var prefillRow in prefills.PrefillList.list)
			{
				var PJWRSave = new PJFRWorkActivitiesSave();
				PJWRSave.FieldReportParentContext = fieldReportParentContext;
				PJWRSave.WorkActivities = CreateFromPrefill(prefillRow);
				PJWRSave.Job = fieldReportParentContext.Job;
				// The context returned by each save feeds the next row, and Job is read from the
				// context as it stood before that save.
				fieldReportParentContext = _pjfrWorkActivitiesService.Save(PJWRSave, jcPostingServiceFactory).FieldReportParentContext;
			}
		}
		#endregion IPJFRWorkActivitiesPrefillService

		#region Private Methods

		/// <summary>
		/// Copies the prefill columns one for one; a null Percent_Complete or
		/// Production_Units_in_Place becomes 0, and both are converted to double.
		/// </summary>
		private static PJFRWorkActivities CreateFromPrefill(Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS prefillItem)
		{
			return new PJFRWorkActivities
			{
				Start_Date = prefillItem.Start_Date,
				End_Date = prefillItem.End_Date,
				Extra = prefillItem.Extra,
				Cost_Code = prefillItem.Cost_Code,
				Description = prefillItem.Description,
				Category = prefillItem.Category,
				Percent_Complete = (double)(prefillItem.Percent_Complete ?? 0),
				Production_Units_in_Place = (double)(prefillItem.Production_Units_in_Place ?? 0),
			};
		}

		#endregion Private Methods
	}
}
