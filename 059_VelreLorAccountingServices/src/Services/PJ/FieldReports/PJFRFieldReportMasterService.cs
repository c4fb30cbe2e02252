/*
 * Removes a field report together with its observations of eleven kinds, and reads each kind's
 * observations by report index. The two public remove paths each run their own validator check and
 * then share one private sequence. For each kind, that sequence lists the report's observations
 * through the kind's service and passes their indexes to that service's RemoveList with the
 * report-removal flag set. It removes the report row only after all eleven kinds are done. The
 * list getters pass straight through to the per-kind services with a request holding only the
 * report index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ.FieldReports
{
    /// <summary>
    /// A field report as a whole: removing it with every observation, and reading each kind of observation.
    /// The delete DTO's ObservationIndex is the field report's index.
    /// </summary>
    public class PJFRFieldReportMasterService : IPJFRFieldReportMasterService
    {
        /// <summary>
        /// Used only on the remove paths; the list getters rely on the per-kind services, whose own
        /// validators check each list request.
        /// </summary>
        private readonly IPJFRFieldReportMasterServiceValidator _validator;
        /// <summary>
        /// Removes the report row itself, after all of its observations are gone.
        /// </summary>
        private readonly IPJFRFieldReportRepository _fieldReportRepository;
        /// <summary>
        /// One service per observation kind, each used both to list a report's observations and to
        /// remove them by index.
        /// </summary>
        private readonly IPJFREquipmentFullService _equipmentService;
        private readonly IPJFREventFullService _eventService;
        private readonly IPJFRExtraFullService _extraService;
        private readonly IPJFRJournalEntryFullService _journalEntryService;
        private readonly IPJFRLaborFullService _laborService;
        private readonly IPJFRMaterialFullService _materialService;
        private readonly IPJFRPayrollTimeFullService _payrollTimeService;
        private readonly IPJFRSubcontractorFullService _subcontractorService;
        private readonly IPJFRVisitorFullService _visitorService;
        private readonly IPJFRWorkActivitiesFullService _workActivitiesService;
        private readonly IPJFRWeatherSiteConditionsFullService _weatherSiteConditionsService;

        /// <summary>
        /// Every dependency is required; a null one throws ArgumentNullException naming the
        /// parameter, so the service can't be built partly wired.
        /// </summary>
        public PJFRFieldReportMasterService(IPJFRFieldReportMasterServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFREquipmentFullService equipmentService, IPJFREventFullService eventService, IPJFRExtraFullService extraService,
            IPJFRJournalEntryFullService journalEntryService, IPJFRLaborFullService laborService, IPJFRMaterialFullService materialService,
            IPJFRPayrollTimeFullService payrollTimeService, IPJFRSubcontractorFullService subcontractorService, IPJFRVisitorFullService visitorService,
            IPJFRWorkActivitiesFullService workActivitiesService, IPJFRWeatherSiteConditionsFullService weatherSiteConditionsService)
        {
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _fieldReportRepository = fieldReportRepository ?? throw new ArgumentNullException(nameof(fieldReportRepository));
            _equipmentService = equipmentService ?? throw new ArgumentNullException(nameof(equipmentService));
            _eventService = eventService ?? throw new ArgumentNullException(nameof(eventService));
            _extraService = extraService ?? throw new ArgumentNullException(nameof(extraService));
            _journalEntryService = journalEntryService ?? throw new ArgumentNullException(nameof(journalEntryService));
            _laborService = laborService ?? throw new ArgumentNullException(nameof(laborService));
            _materialService = materialService ?? throw new ArgumentNullException(nameof(materialService));
            _payrollTimeService = payrollTimeService ?? throw new ArgumentNullException(nameof(payrollTimeService));
            _subcontractorService = subcontractorService ?? throw new ArgumentNullException(nameof(subcontractorService));
            _visitorService = visitorService ?? throw new ArgumentNullException(nameof(visitorService));
            _workActivitiesService = workActivitiesService ?? throw new ArgumentNullException(nameof(workActivitiesService));
            _weatherSiteConditionsService = weatherSiteConditionsService ?? throw new ArgumentNullException(nameof(weatherSiteConditionsService));
        }

        /// <summary>
        /// Validation runs first, so the removal starts only once ValidateRemove has returned.
        /// </summary>
        public void RemoveEntireFieldReport(PJFObservationDeleteDTO deleteDto)
        {
            _validator.ValidateRemove(deleteDto);
            // ObservationIndex carries the field report's index here, not an observation's.
            Remove(deleteDto.ObservationIndex);
        }

        /// <summary>
        /// The DPP path also refuses a finalized report.
        /// </summary>
        public void RemoveFromDpp(PJFObservationDeleteDTO deleteDto)
        {
            // The removal is the same as in RemoveEntireFieldReport; only the validator check
            // differs.
            _validator.ValidateRemoveFromDpp(deleteDto);
            Remove(deleteDto.ObservationIndex);
        }

        /// <summary>
        /// Each getter wraps the report index in a fresh list request and returns that kind's
        /// observations in full form with their parent context. With no SortField set, the base
        /// service keeps the repository's order.
        /// </summary>
        public PJFObservationList<PJFREquipmentFull> GetEquipmentObservations(double fieldReportIndex) => _equipmentService.GetListByFieldReport(List(fieldReportIndex));
        public PJFObservationList<PJFREventFull> GetEventObservations(double fieldReportIndex) => _eventService.GetListByFieldReport(List(fieldReportIndex));
        public PJFObservationList<PJFRExtraFull> GetExtraObservations(double fieldReportIndex) => _extraService.GetListByFieldReport(List(fieldReportIndex));
        public PJFObservationList<PJFRJournalEntryFull> GetJournalEntryObservations(double fieldReportIndex) => _journalEntryService.GetListByFieldReport(List(fieldReportIndex));
        public PJFObservationList<PJFRLaborFull> GetLaborObservations(double fieldReportIndex) => _laborService.GetListByFieldReport(List(fieldReportIndex));
        public PJFObservationList<PJFRMaterialFull> GetMaterialObservations(double fieldReportIndex) => _materialService.GetListByFieldReport(List(fieldReportIndex));
        public PJFObservationList<PJFRPayrollTimeFull> GetPayrollTimeObservations(double fieldReportIndex) => _payrollTimeService.GetListByFieldReport(List(fieldReportIndex));
        public PJFObservationList<PJFRSubcontractorFull> GetSubcontractorObservations(double fieldReportIndex) => _subcontractorService.GetListByFieldReport(List(fieldReportIndex));
        public PJFObservationList<PJFRVisitorFull> GetVisitorObservations(double fieldReportIndex) => _visitorService.GetListByFieldReport(List(fieldReportIndex));
        public PJFObservationList<PJFRWorkActivitiesFull> GetWorkActivitiesObservations(double fieldReportIndex) => _workActivitiesService.GetListByFieldReport(List(fieldReportIndex));
        public PJFObservationList<PJFRWeatherSiteConditionsFull> GetWeatherSiteConditionsObservations(double fieldReportIndex) => _weatherSiteConditionsService.GetListByFieldReport(List(fieldReportIndex));

        /// <summary>
        /// Only frid is set, so SortField stays unset and no sorting is applied.
        /// </summary>
        private static PJFObservationListDTO List(double fieldReportIndex)
        {
            return new PJFObservationListDTO { frid = fieldReportIndex };
        }

        /// <summary>
        /// Kinds are removed one after another in this fixed order, and the report row goes last.
        /// Each line lists the report's observations of one kind, then maps each to its own index
        /// through the wrapped entity; for example, an equipment observation yields
        /// Equipment.Equipment_Index.
        /// </summary>
        private void Remove(double fieldReportIndex)
        {
            RemoveAll(_equipmentService, GetEquipmentObservations(fieldReportIndex), o => o.Equipment.Equipment_Index);
            RemoveAll(_eventService, GetEventObservations(fieldReportIndex), o => o.Event.Event_Index);
            RemoveAll(_extraService, GetExtraObservations(fieldReportIndex), o => o.Extra.Extra_Index);
            RemoveAll(_journalEntryService, GetJournalEntryObservations(fieldReportIndex), o => o.JournalEntry.Journal_Entry_Index);
            RemoveAll(_laborService, GetLaborObservations(fieldReportIndex), o => o.Labor.Labor_Index);
            RemoveAll(_materialService, GetMaterialObservations(fieldReportIndex), o => o.Material.Material_Index);
            RemoveAll(_payrollTimeService, GetPayrollTimeObservations(fieldReportIndex), o => o.PayrollTime.Payroll_Index);
            RemoveAll(_subcontractorService, GetSubcontractorObservations(fieldReportIndex), o => o.Subcontractor.Subcontractor_Index);
            RemoveAll(_visitorService, GetVisitorObservations(fieldReportIndex), o => o.Visitor.Visitor_Index);
            RemoveAll(_workActivitiesService, GetWorkActivitiesObservations(fieldReportIndex), o => o.WorkActivities.Wrk_Activity_Index);
            RemoveAll(_weatherSiteConditionsService, GetWeatherSiteConditionsObservations(fieldReportIndex), o => o.WeatherSiteConditions.FR_Weather_Index);
            // Runs only after every observation list has been read and removed by this report's
            // index.
            _fieldReportRepository.Remove(new PJFRFieldReportKey { Field_Report_Index = fieldReportIndex });
        }

        /// <summary>
        /// Generic over the kind, so one helper serves all eleven services; index picks the
        /// observation's own index out of its full form.
        /// </summary>
        private static void RemoveAll<TFull, TSave>(IPJFRObservationService<TFull, TSave> service, PJFObservationList<TFull> observations, Func<TFull, double> index)
        {
            // A null result or a null List becomes an empty index list, so RemoveList is still
            // called and removes nothing. Passing true stops RemoveList from stamping the report,
            // since the report is removed next.
            service.RemoveList((observations?.List ?? Enumerable.Empty<TFull>()).Select(index).ToList(), true);
        }
    }
}
