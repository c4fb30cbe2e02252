/*
 * Holds the editable fields of one change order for saving. These include the to and from
 * contacts, notes, and a RowVersion string alongside RowID.
 */
#pragma warning disable 1591
namespace VelreLor.AccountingCore.DTO
{
    using System;
    
    public partial class PJDChangeOrderSaveDTO 
    {
        /// <summary>
        /// The indexes and TotalPrice are non-nullable doubles that default to zero when not sent.
        /// </summary>
        public double ChangeOrderIndex { get; set; }
        public double JobIndex { get; set; }
        public string Job { get; set; }
        public string Number { get; set; }
        public string NumberSortKey { get; set; }
        public string Description { get; set; }
        public Nullable<DateTime> Date { get; set; }
        public Nullable<DateTime> EstSendDate { get; set; }
        public string ToContact { get; set; }
        public string FromContact { get; set; }
        public string Contract { get; set; }
        public string ContractItem { get; set; }
        public string ScheduleImpact { get; set; }
        public Nullable<DateTime> RevisedCompletionDate { get; set; }
        /// <summary>
        /// Status is an Int16 code, matching the item DTO rather than the list item's string.
        /// </summary>
        public Int16 Status { get; set; }
        public Boolean ReleaseToAccounting { get; set; }
        public Boolean ReviseContractAmount { get; set; }
        /// <summary>
        /// The approval date and time are kept in two separate nullable values.
        /// </summary>
        public Nullable<DateTime> PostApprovedDate { get; set; }
        public Nullable<DateTime> PostApprovedTime { get; set; }
        public double TotalPrice { get; set; }
        public string OperatorStamp { get; set; }
        /// <summary>
        /// DateStamp and TimeStamp are strings, not DateTime values.
        /// </summary>
        public string DateStamp { get; set; }
        public string TimeStamp { get; set; }
        public string RowID { get; set; }
        public string RowVersion { get; set; }
        public string ChangeOrderNotes { get; set; }
    }
}

#pragma warning restore 1591
