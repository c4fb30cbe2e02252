/*
 * Holds one commitment item: its job, extra, cost code, category and unit description, the
 * original, approved and pending commitment CO amounts and units, the revised, invoiced, retained
 * and paid figures, link indexes, and operator, date and time stamps. Every numeric field is
 * nullable, so an absent value stays null rather than becoming zero.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
	public class JCMCommitmentItemDTO
	{
        public Guid? ID { get; set; }
        public string Commitment { get; set; }
        public int? ItemNumber { get; set; }
        public string Description { get; set; }
        public string Job { get; set; }
        public string Extra { get; set; }
        public string CostCode { get; set; }
        public string Category { get; set; }
        public decimal? Units { get; set; }
        public decimal? UnitCost { get; set; }
        public string UnitDescription { get; set; }
        public decimal? Amount { get; set; }
        public decimal? ApprovedCommitmentCOAmount { get; set; }
        public decimal? ApprovedCommitmentCOUnits { get; set; }
        public decimal? RevisedAmount { get; set; }
        public decimal? PendingCommitmentCOAmount { get; set; }
        public decimal? PendingCommitmentCOUnits { get; set; }
        public decimal? AmountInvoiced { get; set; }
        public decimal? UnitsInvoiced { get; set; }
        public decimal? AmountBeingRetained { get; set; }
        public decimal? AmountPaid { get; set; }
        /// <summary>
        /// These indexes are held as decimal?, in the same type as the amounts.
        /// </summary>
        public decimal? CIDocIndex { get; set; }
        public decimal? CommitmentCOIndex { get; set; }
        public decimal? CCODIndex { get; set; }
        public string OperatorStamp { get; set; }
        public DateTime? DateStamp { get; set; }
        /// <summary>
        /// The stamp is split in two: DateStamp holds the date and this TimeSpan holds the time, so
        /// both are needed to rebuild the full moment.
        /// </summary>
        public TimeSpan? TimeStamp { get; set; }
        public string TaxGroup { get; set; }
    }
}
