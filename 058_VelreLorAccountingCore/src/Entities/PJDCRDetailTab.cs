using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using Newtonsoft.Json;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// A detail-tab row for a change request. Its key type carries only Change_Request_Index, so
    /// the key alone does not tell apart several detail rows under one change request.
    /// </summary>
    public class PJDCRDetailTab : EntityBaseNotesAndAttachments<PJDCRDetailTabKey>
    {
        #region local data
        /// <summary>
        /// All column values live in one struct, so the object holds them as a single value-type
        /// field and every property reads and writes through it.
        /// </summary>
        private struct PJDCRDetailTabData
        {
            /// <summary>
            /// Key column; PrimaryKey is built from this value alone.
            /// </summary>
            internal double Change_Request_Index;
            /// <summary>
            /// Stored as a raw short; the code does not check it against the named types listed on
            /// the property.
            /// </summary>
            internal short Type;
            internal double Job_Index;
            internal string Contract;
            internal string Contract_Item;
            internal string Job;
            internal string Extra;
            /// <summary>
            /// Index values are held as doubles, so compare them with care when they come from
            /// arithmetic rather than straight from storage.
            /// </summary>
            internal double Change_Order_Index;
            internal double Sequence;
            internal double RFI_Index;
            /// <summary>
            /// Raw short with no range check; the property comment lists 0 to 4 as Pending,
            /// Pricing, Approved, Voided and Closed.
            /// </summary>
            internal short Status;
            internal double Approved_Price;
            /// <summary>
            /// Nullable dates stay null until set, so read HasValue before using them.
            /// </summary>
            internal DateTime? Response_Due_Date;
            internal string Urgency;
            internal DateTime? Start_On_Date;
            internal string Reason;
            internal DateTime? Proceed_or_Approval_Date;
            internal DateTime? Completed_On;
            internal bool Internal;
            internal string Spec_Section;
            internal string Work_Order;
            internal bool Cr_Misc;
            internal DateTime? Cr_Misc_Date;
            internal string Cr_Misc_Text;
            internal string Cr_Misc_List;
            internal double Cr_Misc_Amount;
            internal string Operator_Stamp;
            /// <summary>
            /// Non-nullable, unlike the other dates; an unset record holds DateTime.MinValue here.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// Starts zeroed: numbers are 0, flags false, strings and nullable dates null, and
        /// DateTimeStamp is DateTime.MinValue until it is set.
        /// </summary>
        private PJDCRDetailTabData _data;

        public override PJDCRDetailTabKey PrimaryKey
        {
            // A fresh key object is built on every read, so changing a field on the returned key
            // does not change this record; assign a whole key through the setter.
            get => new PJDCRDetailTabKey
            {
                Change_Request_Index = this.Change_Request_Index
            };
            set
            {
                // Going through the property raises a Change_Request_Index notification first,
                // then a PrimaryKey one, so listeners see two events for one key change.
                Change_Request_Index = value.Change_Request_Index;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }
    

        #endregion local data

        #region Properties
        /// <summary>
        /// Gets or sets the The Key for the record is a reference to the Change Request Index field.
        /// </summary>
        public double Change_Request_Index { get => _data.Change_Request_Index; set { _data.Change_Request_Index = value; OnPropertyChanged(nameof(Change_Request_Index)); } }

        /// <summary>
        /// The following type description was used by the original code.
        /// -->Gets or sets the Type. Enumerated as:.. . . <a href="javascript: Type();"> Contract . . <a href="javascript: Type()"> | Extra . . <a href="javascript: Type()"> | Change Request Misc. . . <a href="javascript: Type()"> | Back Charge . .<br>
        /// -->Type - Gets or sets a value indicating whether these changes are contract, extra, or related to a change request internal
        /// cost or are Back Charges..&lt;br&gt; If the Type is Contract the value in the Job field can be entered or edited by the user..&lt;br&gt;
        /// If the type is Extra the user must select a Extra from the list..&lt;br&gt; Selection from a List..&lt;br&gt;
        /// If BackCharge is checked, all related fields are disabled..
        /// </summary>
        public Int16 Type { get => _data.Type; set { _data.Type = value; OnPropertyChanged(nameof(Type)); } }

        /// <summary>
        /// Gets or sets the Job Index
        /// </summary>
        public double Job_Index { get => _data.Job_Index; set { _data.Job_Index = value; OnPropertyChanged(nameof(Job_Index)); } }

        /// <summary>
        /// Gets or sets the Contract number
        /// </summary>
        public string Contract { get => _data.Contract; set { _data.Contract = value; OnPropertyChanged(nameof(Contract)); } }

        /// <summary>
        /// Gets or sets the Contract Item number
        /// </summary>
        public string Contract_Item { get => _data.Contract_Item; set { _data.Contract_Item = value; OnPropertyChanged(nameof(Contract_Item)); } }

        /// <summary>
        /// Gets or sets the Job number
        /// </summary>
        public string Job { get => _data.Job; set { _data.Job = value; OnPropertyChanged(nameof(Job)); } }

        /// <summary>
        /// Gets or sets the Extra number.
        /// </summary>
        public string Extra { get => _data.Extra; set { _data.Extra = value; OnPropertyChanged(nameof(Extra)); } }

        /// <summary>
        /// Gets or sets the Change Order Request Index
        /// </summary>
        public double Change_Order_Index { get => _data.Change_Order_Index; set { _data.Change_Order_Index = value; OnPropertyChanged(nameof(Change_Order_Index)); } }

        /// <summary>
        /// Gets or sets the Sequence
        /// </summary>
        public double Sequence { get => _data.Sequence; set { _data.Sequence = value; OnPropertyChanged(nameof(Sequence)); } }

        /// <summary>
        /// Gets or sets the RFI Index
        /// </summary>
        public double RFI_Index { get => _data.RFI_Index; set { _data.RFI_Index = value; OnPropertyChanged(nameof(RFI_Index)); } }

        /// <summary>
        /// The following status description was used by the original code.
        /// -->Gets or sets the Status. Enumerated as:.. . . <a href="javascript: Status();">  0 - Pending . . <a href="javascript: Status();">  1 - Pricing . . <a href="javascript: Status();">  2 - Approved . . <a href="javascript: Status();">  3 - Voided . . <a href="javascript: Status();">  4 - Closed
        /// </summary>
        public Int16 Status { get => _data.Status; set { _data.Status = value; OnPropertyChanged(nameof(Status)); } }

        /// <summary>
        /// Gets or sets the Approved Price
        /// </summary>
        public double Approved_Price { get => _data.Approved_Price; set { _data.Approved_Price = value; OnPropertyChanged(nameof(Approved_Price)); } }

        /// <summary>
        /// Gets or sets the Response Due Date
        /// </summary>
        public DateTime? Response_Due_Date { get => _data.Response_Due_Date; set { _data.Response_Due_Date = value; OnPropertyChanged(nameof(Response_Due_Date)); } }

        /// <summary>
        /// Gets or sets the Urgency
        /// </summary>
        public string Urgency { get => _data.Urgency; set { _data.Urgency = value; OnPropertyChanged(nameof(Urgency)); } }

        /// <summary>
        /// Gets or sets the Start on Date
        /// </summary>
        public DateTime? Start_On_Date { get => _data.Start_On_Date; set { _data.Start_On_Date = value; OnPropertyChanged(nameof(Start_On_Date)); } }

        /// <summary>
        /// Gets or sets the reason
        /// </summary>
        public string Reason { get => _data.Reason; set { _data.Reason = value; OnPropertyChanged(nameof(Reason)); } }

        /// <summary>
        /// Gets or sets the Proceed_or_Approval_Date
        /// </summary>
        public DateTime? Proceed_or_Approval_Date { get => _data.Proceed_or_Approval_Date; set { _data.Proceed_or_Approval_Date = value; OnPropertyChanged(nameof(Proceed_or_Approval_Date)); } }

        /// <summary>
        /// Gets or sets the Completed_On Date
        /// </summary>
        public DateTime? Completed_On { get => _data.Completed_On; set { _data.Completed_On = value; OnPropertyChanged(nameof(Completed_On)); } }

        /// <summary>
        /// The following internal description was used by the original code.
        /// -->Gets or sets a value indicating whether the CR is internal
        /// -->Internal - True if this is an internal job; False, if it is a client job.
        /// </summary>
        public bool Internal { get => _data.Internal; set { _data.Internal = value; OnPropertyChanged(nameof(Internal)); } }

        /// <summary>
        /// Gets or sets the Spec Section
        /// </summary>
        public string Spec_Section { get => _data.Spec_Section; set { _data.Spec_Section = value; OnPropertyChanged(nameof(Spec_Section)); } }

        /// <summary>
        /// Gets or sets the Work Order
        /// </summary>
        public string Work_Order { get => _data.Work_Order; set { _data.Work_Order = value; OnPropertyChanged(nameof(Work_Order)); } }

        /// <summary>
        /// Gets or sets the Cr Misc
        /// </summary>
        public bool Cr_Misc { get => _data.Cr_Misc; set { _data.Cr_Misc = value; OnPropertyChanged(nameof(Cr_Misc)); } }

        /// <summary>
        /// Gets or sets the Cr Misc Date
        /// </summary>
        public DateTime? Cr_Misc_Date { get => _data.Cr_Misc_Date; set { _data.Cr_Misc_Date = value; OnPropertyChanged(nameof(Cr_Misc_Date)); } }

        /// <summary>
        /// Gets or sets the Cr Misc Text
        /// </summary>
        public string Cr_Misc_Text { get => _data.Cr_Misc_Text; set { _data.Cr_Misc_Text = value; OnPropertyChanged(nameof(Cr_Misc_Text)); } }

        /// <summary>
        /// Gets or sets the Cr Misc List
        /// </summary>
        public string Cr_Misc_List { get => _data.Cr_Misc_List; set { _data.Cr_Misc_List = value; OnPropertyChanged(nameof(Cr_Misc_List)); } }

        /// <summary>
        /// Gets or sets the Cr Misc Amount
        /// </summary>
        public double Cr_Misc_Amount { get => _data.Cr_Misc_Amount; set { _data.Cr_Misc_Amount = value; OnPropertyChanged(nameof(Cr_Misc_Amount)); } }

        /// <summary>
        /// Gets or sets the Operator who created the record.
        /// </summary>
        public string Operator_Stamp { get => _data.Operator_Stamp; set { _data.Operator_Stamp = value; OnPropertyChanged(nameof(Operator_Stamp)); } }

        /// <summary>
        /// Gets or sets the Date and Time stamp for when the record was created.
        /// </summary>
        public override DateTime DateTimeStamp { get => _data.DateTimeStamp; set { _data.DateTimeStamp = value; OnPropertyChanged(nameof(DateTimeStamp)); } }

        /// <summary>
        /// Gets or sets the Row Id for the record.
        /// </summary>
        public override string Row_ID { get => _data.Row_ID; set { _data.Row_ID = value; OnPropertyChanged(nameof(Row_ID)); } }

        /// <summary>
        /// Gets or sets the row version id for the record.
        /// </summary>
        public string Row_Version { get => _data.Row_Version; set { _data.Row_Version = value; OnPropertyChanged(nameof(Row_Version)); } }

        /// <summary>
        /// Gets or sets the Attachments.
        /// </summary>
        public override ArrayList Links { get; set; }

        /// <summary>
        /// Gets or sets the User defined notes for the record.
        /// </summary>
        public override string Notes { get; set; }
        #endregion Properties
    }
}
