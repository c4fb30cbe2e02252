/*
 * Holds one commitment change order record: its index, its job and commitment with their indexes,
 * vendor, description, number with a sort key, dates, schedule impact, scope, status code and
 * text, release and revise flags, and the total, not-issued, pending and approved amounts. Status,
 * PrevApprovedStatus and ActualStatus are three separate short codes. Unlike the commitment item
 * DTO, OperatorStamp, DateStamp and TimeStamp are strings here, and RevisedCommitmentDate and
 * RevisedCommitmentTime are both DateTime?.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDCommitmentChangeOrderItemDTO
    {
        public double CommitmentCOIndex { get; set; }
        public double JobIndex { get; set; }
        public string Job { get; set; }
        public double CommitmentIndex { get; set; }
        public string Commitment { get; set; }
        public string Vendor { get; set; }
        public string Description { get; set; }
        public string Number { get; set; }
        public string NumberSortKey { get; set; }
        public DateTime? Date { get; set; }
        public string ScheduleImpact { get; set; }
        public DateTime? RevisedCompletionDate { get; set; }
        public string Scope { get; set; }
        public DateTime? SignedDate { get; set; }
        public string CCOMiscText { get; set; }
        public short Status { get; set; }
        public string StatusText { get; set; }
        public bool ReleaseToAccounting { get; set; }
        public bool ReviseCommitment { get; set; }
        public double Total { get; set; }
        public DateTime? RevisedCommitmentDate { get; set; }
        public DateTime? RevisedCommitmentTime { get; set; }
        public double NotIssuedAmount { get; set; }
        public double PendingAmount { get; set; }
        public double ApprovedAmount { get; set; }
        public short PrevApprovedStatus { get; set; }
        public short ActualStatus { get; set; }
        public string OperatorStamp { get; set; }
        public string DateStamp { get; set; }
        public string TimeStamp { get; set; }
        public string RowID { get; set; }
        public string Notes { get; set; }
    }
}
