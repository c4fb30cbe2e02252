/*
 * Returns one change request in full: its header fields, contacts, notice and miscellaneous
 * fields, pricing method, and the nested price/cost items, add-ons and totals. Every field of
 * PJDChangeRequestResponseDTO appears here as well. Most dates, amounts and contact ids are
 * nullable, while indexes, sequences and the two flags are not.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.DppApi.DTO.ChangeRequests
{
    public class PJDChangeRequestFullResponseDTO
    {
        public string Job { get; set; }
        /// <summary>
        /// Index and Sequence are non-nullable longs, unlike Number, which is a string.
        /// </summary>
        public long Index { get; set; }
        public string Number { get; set; }
        public long Sequence { get; set; }
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string EstimateStatus { get; set; }
        public string Source { get; set; }
        public string SourceNumber { get; set; }
        /// <summary>
        /// RFIIndex and ChangeOrderIndex are non-nullable, so they always carry a number.
        /// </summary>
        public long RFIIndex { get; set; }
        public string ScheduleImpact { get; set; }
        public string Scope { get; set; }
        public double? TotalPrice { get; set; }
        public double? TotalEstimate { get; set; }
        public DateTime? DateTimeStamp { get; set; }
        public Guid? ToContact { get; set; }
        public Guid? FromContact { get; set; }
        /// <summary>
        /// CcContacts holds several contact ids; every other contact field holds one nullable id.
        /// </summary>
        public IEnumerable<Guid> CcContacts { get; set; }
        public DateTime? ResponseDue { get; set; }
        public string Urgency { get; set; }
        public long ChangeOrderIndex { get; set; }
        public DateTime? StartedOn { get; set; }
        public string Reason { get; set; }
        public Guid? InitiatedByContact { get; set; }
        public DateTime? NoticeDate { get; set; }
        public DateTime? NoticeCompletedDate { get; set; }
        public Guid? NoticeGivenByContact { get; set; }
        public bool Internal { get; set; }
        public string Contract { get; set; }
        public string ContractItem { get; set; }
        public string Extra { get; set; }
        public string SpecSection { get; set; }
        public string WorkOrder { get; set; }
        public bool CrMisc { get; set; }
        public string CrMiscText { get; set; }
        public Guid? CrMiscContact { get; set; }
        public DateTime? CrMiscDate { get; set; }
        public string CrMiscList { get; set; }
        public double? CrMiscAmount { get; set; }
        public string PricingMethod { get; set; }
        /// <summary>
        /// The nested item, add-on and total objects are absent from the summary DTO.
        /// </summary>
        public IEnumerable<PJDChangeRequestPriceCostItemResponseDTO> PriceCostItems { get; set; }
        public IEnumerable<PJDChangeRequestAddOnResponseDTO> AddOns { get; set; }
        public PJDChangeRequestTotalResponseDTO Total { get; set; }
    }
}
