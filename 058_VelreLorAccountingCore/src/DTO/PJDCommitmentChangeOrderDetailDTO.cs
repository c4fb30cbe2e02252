/*
 * Holds one commitment change order detail as read back. Every value type here is nullable, so
 * absent values stay null rather than defaulting to zero or false.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System;

    public class PJDCommitmentChangeOrderDetailDTO 
    {
        /// <summary>
        /// ID is a nullable Guid, kept separate from the string Row_ID further down.
        /// </summary>
        public Guid? ID { get; set; }
        /// <summary>
        /// Amounts, units and costs are decimal? here, but double on the save DTO.
        /// </summary>
        public decimal? Amount { get; set; }
        public string Category { get; set; }
        public decimal? CCODMAmount { get; set; }
        public string CCODMContact { get; set; }
        public bool? CCODMisc { get; set; }
        public DateTime? CCODMiscDate { get; set; }
        public string CCODMiscList { get; set; }
        public string CCODMiscText { get; set; }
        public decimal? ChangeOrderIndex { get; set; }
        public decimal? ChangeRequestDetailIndex { get; set; }
        public decimal? ChangeRequestIndex { get; set; }
        public string Commitment { get; set; }
        public decimal? CommitmentCODetailIndex { get; set; }
        public decimal? CommitmentCOIndex { get; set; }
        /// <summary>
        /// CommitmentItem is an int? here, while the save DTO holds it as UInt16. Values below 0 or
        /// above 65535 therefore have no equal there.
        /// </summary>
        public int? CommitmentItem { get; set; }
        public decimal? CommitmentItemIndex { get; set; }
        public string CostCode { get; set; }
        public string Description { get; set; }
        public string Extra { get; set; }
        public string Job { get; set; }
        public DateTime? PriceDate { get; set; }
        public string Reason { get; set; }
        public string ReferenceNo { get; set; }
        public string Row_ID { get; set; }
        public string SourceNumber { get; set; }
        public string SourceType { get; set; }
        public decimal? UnitCost { get; set; }
        public string UnitDescription { get; set; }
        public decimal? Units { get; set; }
        /// <summary>
        /// UserPreTaxAmount has no counterpart on the save DTO.
        /// </summary>
        public bool? UserAmount { get; set; }
        public bool? UserPreTaxAmount { get; set; }
        public string Change_Request_Number { get; set; }
        public string Change_Order_Number { get; set; }
        public decimal? JobIndex { get; set; }
        public string ContactName { get; set; }
        public decimal? PreTaxAmount { get; set; }
        public decimal? Tax { get; set; }
        public string TaxGroup { get; set; }
        /// <summary>
        /// The date, time and operator stamps are all strings.
        /// </summary>
        public string DateStamp { get; set; }
        public string TimeStamp { get; set; }
        public string OperatorStamp { get; set; }
    }

}
#pragma warning restore 1591
