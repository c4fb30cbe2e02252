/*
 * Summary view of a change request with a subset of PJDChangeRequestFullResponseDTO's fields:
 * identity, dates, status, reason, source, schedule impact and the price and estimate totals.
 */
using System;

namespace VelreLor.DppApi.DTO.ChangeRequests
{
    public class PJDChangeRequestResponseDTO
    {
        public string Job { get; set; }
        public long Index { get; set; }
        public string Number { get; set; }
        public long Sequence { get; set; }
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string Reason { get; set; }
        public string Source { get; set; }
        public string SourceNumber { get; set; }
        public long RFIIndex { get; set; }
        public string ScheduleImpact { get; set; }
        public double? TotalPrice { get; set; }
        public double? TotalEstimate { get; set; }
        public DateTime? DateTimeStamp { get; set; }
    }
}
