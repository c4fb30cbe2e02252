/*
 * Holds one commitment change order detail for saving. Unlike the read DTO, every numeric and flag
 * field is non-nullable, so unset values arrive as zero or false.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System;

    public partial class PJDCommitmentChangeOrderDetailSaveDTO 
    {
        public double CommitmentCODetailIndex { get; set; }
        public double CommitmentCOIndex { get; set; }
        public string Description { get; set; }
        public double Units { get; set; }
        public double UnitCost { get; set; }
        public string UnitDescription { get; set; }
        public double Amount { get; set; }
        public double JobIndex { get; set; }
        public string Job { get; set; }
        public string Extra { get; set; }
        public string CostCode { get; set; }
        public string Category { get; set; }
        public string ReferenceNo { get; set; }
        public Nullable<DateTime> PriceDate { get; set; }
        public string SourceType { get; set; }
        public string SourceNumber { get; set; }
        public string Reason { get; set; }
        public bool CCODMisc { get; set; }
        public string CCODMiscText { get; set; }
        public Nullable<DateTime> CCODMiscDate { get; set; }
        public string CCODMiscList { get; set; }
        public double CCODMAmount { get; set; }
        /// <summary>
        /// This field is named CCODMContactID here, against CCODMContact on the read DTO.
        /// </summary>
        public string CCODMContactID { get; set; }
        public double CommitmentItemIndex { get; set; }
        public string Commitment { get; set; }
        /// <summary>
        /// CommitmentItem is a UInt16, so item numbers run from 0 to 65535.
        /// </summary>
        public UInt16 CommitmentItem { get; set; }
        public double ChangeOrderIndex { get; set; }
        public double ChangeRequestIndex { get; set; }
        public double ChangeRequestDetailIndex { get; set; }
        /// <summary>
        /// UserAmount defaults to false when it is not sent.
        /// </summary>
        public bool UserAmount { get; set; }
        public string OperatorStamp { get; set; }
        public string DateStamp { get; set; }
        public string TimeStamp { get; set; }
        public string RowID { get; set; }
        /// <summary>
        /// Tax, TaxGroup and PreTaxAmount are carried as given. Nothing here adds Tax to
        /// PreTaxAmount or checks Amount against them.
        /// </summary>
        public double Tax { get; set; }
        public string TaxGroup { get; set; }
        public double PreTaxAmount { get; set; }
        /// <summary>
        /// This flag appears only on this save form.
        /// </summary>
        public bool UsedMatchingCommitmentItem { get; set; }
    }
}
#pragma warning restore 1591
