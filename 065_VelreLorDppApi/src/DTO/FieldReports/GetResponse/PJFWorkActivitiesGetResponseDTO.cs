/*
 * Describes one work activity returned to callers. It adds classification, progress figures,
 * custom fields, notes and optional start and end dates to the observation fields it inherits.
 */
namespace VelreLor.DppApi.DTO.FieldReports.GetResponse
{
    using System;

    public class PJFWorkActivitiesGetResponseDTO : PJFObservationGetResponse
    {
        public string Category { get; set; }

        public string CostCode { get; set; }

        public double CurrentPercentComplete { get; set; }

        public double CurrentProductionUnitsInPlace { get; set; }

        /// <summary>
        /// This is a plain string rather than a DateTime, so nothing here parses it or checks its
        /// format, unlike StartDate and EndDate.
        /// </summary>
        public string CustomDate { get; set; }

        public double CustomNumber { get; set; }

        public string CustomText { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Because this is nullable, an activity with no end date can hold no value instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? EndDate { get; set; }

        public string Extra { get; set; }

        public bool IsCustomChecked { get; set; }

        public string Notes { get; set; }

        public double PercentComplete { get; set; }

        public double ProductionUnitsInPlace { get; set; }

        public string ResponsibleCompany { get; set; }

        public DateTime? StartDate { get; set; }
    }
}
