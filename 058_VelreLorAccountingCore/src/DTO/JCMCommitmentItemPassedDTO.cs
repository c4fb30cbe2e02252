/*
 * Carries one commitment item with its job, extra, cost code and category keys, together with a
 * full set of running figures. These cover approved, pending and cancelled change order amounts
 * and units, invoiced, retained and paid amounts, and cancelled contract figures. Every figure is
 * a non-nullable Double that starts at zero, so an unset total cannot be told apart from a real
 * zero. Nothing here derives one total from another; each is copied in as given. ItemNumber is a
 * UInt16, which limits item numbers to 0 through 65535.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System;

    public partial class JCMCommitmentItemPassedDTO 
    {
        public string Commitment { get; set; }
        public UInt16 ItemNumber { get; set; }
        public string Description { get; set; }
        public string Job { get; set; }
        public string Extra { get; set; }
        public string CostCode { get; set; }
        public string Category { get; set; }
        public Double Units { get; set; }
        public Double UnitCost { get; set; }
        public string UnitDescription { get; set; }
        public string TaxGroup { get; set; }
        public Double Amount { get; set; }
        public Double ApprovedCommitmentCOAmount { get; set; }
        public Double ApprovedCommitmentCOTaxAmount { get; set; }
        public Double ApprovedCommitmentCOUnits { get; set; }
        public Double PendingCommitmentCOAmount { get; set; }
        public Double PendingCommitmentCOTaxAmount { get; set; }
        public Double PendingCommitmentCOUnits { get; set; }
        public Double AmountInvoiced { get; set; }
        public Double UnitsInvoiced { get; set; }
        public Double AmountBeingRetained { get; set; }
        public Double AmountPaid { get; set; }
        public Double ApprovedCommitmentCOAmounttCancelled { get; set; }
        public Double ApprovedCommitmentCOUnitsCancelled { get; set; }
        public Double PendingCommitmentCOAmountCancelled { get; set; }
        public Double PendingCommitmentCOUnitsCancelled { get; set; }
        public Double ContractAmountCancelled { get; set; }
        public Double ContractUnitsCancelled { get; set; }
        public Boolean SentToWIP { get; set; }
        public Double CIDocIndex { get; set; }
        public Double CommitmentCOIndex { get; set; }
        public Double CCODIndex { get; set; }
        public string OperatorStamp { get; set; }
        /// <summary>
        /// DateTimeStamp is a real DateTime that defaults to DateTime.MinValue. This differs from
        /// the split string date and time stamps on the save DTOs.
        /// </summary>
        public DateTime DateTimeStamp { get; set; }
    }
}
#pragma warning restore 1591
