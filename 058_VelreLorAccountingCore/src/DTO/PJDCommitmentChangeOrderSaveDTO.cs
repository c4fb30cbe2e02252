/*
 * Holds one commitment change order header for saving, with contact IDs, commitment, vendor, scope
 * text and notes.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System;

    public partial class PJDCommitmentChangeOrderSaveDTO 
    {
        public string ToContactID { get; set; }
        public string FromContactID { get; set; }
        public double CommitmentCOIndex { get; set; }
        /// <summary>
        /// JobIndex is the only nullable number here, so null differs from zero. CommitmentIndex
        /// and CommitmentCOIndex default to zero.
        /// </summary>
        public Nullable<double> JobIndex { get; set; }
        public string Job { get; set; }
        public double CommitmentIndex { get; set; }
        public string Commitment { get; set; }
        public string Vendor { get; set; }
        public string Description { get; set; }
        public string Number { get; set; }
        public string NumberSortKey { get; set; }
        public Nullable<DateTime> Date { get; set; }
        public string ScheduleImpact { get; set; }
        public Nullable<DateTime> RevisedCompletionDate { get; set; }
        public string Scope { get; set; }
        public Nullable<DateTime> SignedDate { get; set; }
        public string CCOMiscText { get; set; }
        /// <summary>
        /// Status is a string here, not the Int16 used by the change order save DTO.
        /// </summary>
        public string Status { get; set; }
        public bool ReleaseToAccounting { get; set; }
        public bool ReviseCommitment { get; set; }
        /// <summary>
        /// Total is taken as given; nothing here sums detail amounts into it.
        /// </summary>
        public double Total { get; set; }
        public string CommitmentCoNotes { get; set; }
        public string OperatorStamp { get; set; }
        public string DateStamp { get; set; }
        public string TimeStamp { get; set; }
        public string RowID { get; set; }
    }
}
#pragma warning restore 1591
