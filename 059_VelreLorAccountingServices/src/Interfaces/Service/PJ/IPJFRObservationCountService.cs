/*
 * Contract for counting the observations of a field report. Each of its eleven getters takes a
 * report index and returns a PJFRObservationCount for one observation kind. These are the same
 * kinds that IPJFRFieldReportMasterService lists.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRObservationCountService
    {
        /// <summary>
        /// The report index is a double, as in the master service's list getters.
        /// </summary>
        PJFRObservationCount GetEquipmentObservationCount(double frid);
        PJFRObservationCount GetEventObservationCount(double frid);
        PJFRObservationCount GetExtraObservationCount(double frid);
        PJFRObservationCount GetJournalEntryObservationCount(double frid);
        PJFRObservationCount GetLaborObservationCount(double frid);
        PJFRObservationCount GetMaterialObservationCount(double frid);
        PJFRObservationCount GetSubcontractorObservationCount(double frid);
        PJFRObservationCount GetVisitorObservationCount(double frid);
        PJFRObservationCount GetWeatherSiteConditionObservationCount(double frid);
        PJFRObservationCount GetWorkActivitiesObservationCount(double frid);
        PJFRObservationCount GetPayrollTimeObservationCount(double frid);
    }
}
