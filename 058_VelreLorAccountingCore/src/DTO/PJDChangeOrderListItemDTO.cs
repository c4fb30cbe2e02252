/*
 * Holds one change order row for a list, using decimal indexes and amounts instead of the Double
 * ones on the item DTO. MarginAmount and MarginPercent are plain properties; nothing here computes
 * them from TotalPrice and TotalCostEstimate.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System;

    public class PJDChangeOrderListItemDTO 
    {
        public decimal ChangeOrderIndex { get; set; }
        public string Job { get; set; }
        public decimal JobIndex { get; set; }
        public string JobName { get; set; }
        public string Number { get; set; }
        public string Description { get; set; }
        public DateTime? Date { get; set; }
        public string Contract { get; set; }
        public string ContractItem { get; set; }
        /// <summary>
        /// Status is text here rather than a numeric code.
        /// </summary>
        public string Status { get; set; }
        public bool? ReleaseToAccounting { get; set; }
        public bool? ReviseContractAmount { get; set; }
        public decimal? TotalPrice { get; set; }
        public decimal? TotalCostEstimate { get; set; }
        public decimal? MarginAmount { get; set; }
        public decimal? MarginPercent { get; set; }
    }
}
#pragma warning restore 1591
