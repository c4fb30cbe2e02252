/*
 * Contract over every observation kind of one field report. Each getter returns a
 * PJFObservationList for a report index, and there are two removal calls. The eleven kinds match
 * the eleven counters of IPJFRObservationCountService one for one.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRFieldReportMasterService
    {
        /// <summary>
        /// Both removal calls take the same PJFObservationDeleteDTO type, so the DTO type does not
        /// tell them apart. One removes the whole report, the other removes from Dpp.
        /// </summary>
        void RemoveEntireFieldReport(PJFObservationDeleteDTO deleteDto);
        void RemoveFromDpp(PJFObservationDeleteDTO deleteDto);

        /// <summary>
        /// All getters share one shape: a report index in, a typed observation list out.
        /// </summary>
        PJFObservationList<PJFREquipmentFull> GetEquipmentObservations(double fieldReportIndex);
        PJFObservationList<PJFREventFull> GetEventObservations(double fieldReportIndex);
        PJFObservationList<PJFRExtraFull> GetExtraObservations(double fieldReportIndex);
        PJFObservationList<PJFRJournalEntryFull> GetJournalEntryObservations(double fieldReportIndex);
        PJFObservationList<PJFRLaborFull> GetLaborObservations(double fieldReportIndex);
        PJFObservationList<PJFRMaterialFull> GetMaterialObservations(double fieldReportIndex);
        PJFObservationList<PJFRPayrollTimeFull> GetPayrollTimeObservations(double fieldReportIndex);
        PJFObservationList<PJFRSubcontractorFull> GetSubcontractorObservations(double fieldReportIndex);
        PJFObservationList<PJFRVisitorFull> GetVisitorObservations(double fieldReportIndex);
        PJFObservationList<PJFRWorkActivitiesFull> GetWorkActivitiesObservations(double fieldReportIndex);
        PJFObservationList<PJFRWeatherSiteConditionsFull> GetWeatherSiteConditionsObservations(double fieldReportIndex);
    }
}
