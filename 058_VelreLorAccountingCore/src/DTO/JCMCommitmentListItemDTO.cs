/*
 * Holds one row of a commitment list: the commitment, its type and date, its job and vendor with
 * their names, the status as text and as a number, the hold, release, committed and closed flags,
 * and the contract, change, invoiced, retained and total amounts, plus CompanyName and
 * DatabaseName strings.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class JCMCommitmentListItemDTO
    {
        public Guid? ID { get; set; }
        /// <summary>
        /// These amount names use underscores while the commitment item DTO uses forms like
        /// AmountBeingRetained, so mapping by property name will not pair them.
        /// </summary>
        public decimal? Amount_Being_Retained { get; set; }
        public decimal? Amount_Invoiced { get; set; }
        public decimal? ApprovedCommitmentChanges { get; set; }
        public string Commitment { get; set; }
        public string CommitmentType { get; set; }
        public bool? CommittedToJC { get; set; }
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public string Extra { get; set; }
        public string Job { get; set; }
        public string JobName { get; set; }
        public bool? OnHold { get; set; }
        public decimal? OriginalContractAmount { get; set; }
        public decimal? PendingCommitmentChanges { get; set; }
        public bool? ReleaseToAccounting { get; set; }
        public string Status { get; set; }
        public int? StatusNumber { get; set; }
        public decimal? TotalCommitment { get; set; }
        public string Vendor { get; set; }
        public string VendorName { get; set; }
        public string CompanyName { get; set; }
        public string DatabaseName { get; set; }
        public bool? Closed { get; set; }
    }
}
