/*
 * Reports how many observations of each of eleven kinds a field report holds, each count taken
 * from that kind's own repository. Every getter passes the report index to one repository and
 * pairs the number with a fixed kind label. Nothing is cached or validated here. The getters are
 * independent, so any of them can be called alone.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace VelreLor.AccountingServices.Services.PJ.FieldReports
{
    /// <summary>
    /// How many observations of each kind a field report holds, read from the count repositories.
    /// </summary>
    public class PJFRObservationCountService : IPJFRObservationCountService
    {
        /// <summary>
        /// Each repository is used only through IObservationCountRepository.GetObservationCount,
        /// inside Count.
        /// </summary>
        private readonly IPJFREquipmentCountRepository _equipment;
        private readonly IPJFREventCountRepository _event;
        private readonly IPJFRExtraCountRepository _extra;
        private readonly IPJFRJournalEntryCountRepository _journalEntry;
        private readonly IPJFRLaborCountRepository _labor;
        private readonly IPJFRMaterialCountRepository _material;
        private readonly IPJFRSubcontractorCountRepository _subcontractor;
        private readonly IPJFRVisitorCountRepository _visitor;
        private readonly IPJFRWeatherSiteConditionCountRepository _weatherSiteCondition;
        private readonly IPJFRWorkActivitiesCountRepository _workActivities;
        private readonly IPJFRPayrollTimeCountRepository _payrollTime;

        public PJFRObservationCountService(IPJFREquipmentCountRepository equipment, IPJFREventCountRepository @event, IPJFRExtraCountRepository extra,
            IPJFRJournalEntryCountRepository journalEntry, IPJFRLaborCountRepository labor, IPJFRMaterialCountRepository material,
            IPJFRSubcontractorCountRepository subcontractor, IPJFRVisitorCountRepository visitor, IPJFRWeatherSiteConditionCountRepository weatherSiteCondition,
            IPJFRWorkActivitiesCountRepository workActivities, IPJFRPayrollTimeCountRepository payrollTime)
        {
            // Each repository is required; a null one throws ArgumentNullException with its
            // parameter name.
            _equipment = equipment ?? throw new ArgumentNullException(nameof(equipment));
            _event = @event ?? throw new ArgumentNullException(nameof(@event));
            _extra = extra ?? throw new ArgumentNullException(nameof(extra));
            _journalEntry = journalEntry ?? throw new ArgumentNullException(nameof(journalEntry));
            _labor = labor ?? throw new ArgumentNullException(nameof(labor));
            _material = material ?? throw new ArgumentNullException(nameof(material));
            _subcontractor = subcontractor ?? throw new ArgumentNullException(nameof(subcontractor));
            _visitor = visitor ?? throw new ArgumentNullException(nameof(visitor));
            _weatherSiteCondition = weatherSiteCondition ?? throw new ArgumentNullException(nameof(weatherSiteCondition));
            _workActivities = workActivities ?? throw new ArgumentNullException(nameof(workActivities));
            _payrollTime = payrollTime ?? throw new ArgumentNullException(nameof(payrollTime));
        }

        /// <summary>
        /// The label is a fixed string per getter, not read from the repository. Callers matching
        /// on ObservationName see these exact spellings, for example "WeatherSiteConditions" from
        /// the weather getter.
        /// </summary>
        public PJFRObservationCount GetEquipmentObservationCount(double frid) => Count(_equipment, frid, "Equipment");
        public PJFRObservationCount GetEventObservationCount(double frid) => Count(_event, frid, "Event");
        public PJFRObservationCount GetExtraObservationCount(double frid) => Count(_extra, frid, "Extra");
        public PJFRObservationCount GetJournalEntryObservationCount(double frid) => Count(_journalEntry, frid, "JournalEntry");
        public PJFRObservationCount GetLaborObservationCount(double frid) => Count(_labor, frid, "Labor");
        public PJFRObservationCount GetMaterialObservationCount(double frid) => Count(_material, frid, "Material");
        public PJFRObservationCount GetSubcontractorObservationCount(double frid) => Count(_subcontractor, frid, "Subcontractor");
        public PJFRObservationCount GetVisitorObservationCount(double frid) => Count(_visitor, frid, "Visitor");
        public PJFRObservationCount GetWeatherSiteConditionObservationCount(double frid) => Count(_weatherSiteCondition, frid, "WeatherSiteConditions");
        public PJFRObservationCount GetWorkActivitiesObservationCount(double frid) => Count(_workActivities, frid, "WorkActivities");
        public PJFRObservationCount GetPayrollTimeObservationCount(double frid) => Count(_payrollTime, frid, "PayrollTime");

        /// <summary>
        /// Shared by all eleven getters: one count query wrapped with the label. Whatever the
        /// repository returns for a report with no observations, or for an unknown index, is passed
        /// on unchanged.
        /// </summary>
        private static PJFRObservationCount Count(IObservationCountRepository repository, double frid, string observationName)
        {
            return new PJFRObservationCount { Count = repository.GetObservationCount(frid), ObservationName = observationName };
        }
    }
}
