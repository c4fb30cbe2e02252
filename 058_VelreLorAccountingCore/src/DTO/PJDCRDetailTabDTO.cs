/*
 * Holds the header fields of a change request for its detail tab: index, contract item, job and
 * job index, status, extra, change order number, urgency, sequence, dates, reason, who initiated
 * and gave it, spec section, work order and the Cr_Misc values. DateTimeStamp is a non-nullable
 * DateTime, so it reads DateTime.MinValue when unset, while the other dates are nullable. The
 * indexes here are double.
 */
using System;


namespace VelreLor.AccountingCore.DTO
{
    public class PJDCRDetailTabDTO
    {
        public double Change_Request_Index { get; set; }
        public string Contract { get; set; }
        public string Contract_Item { get; set; }
        public string Job { get; set; }
        public double Job_Index { get; set; }
        public string Status { get; set; }
        public string Extra { get; set; }
        public string ChangeOrderNumber { get; set; }
        public DateTime? Response_Due_Date { get; set; }
        public string Urgency { get; set; }
        public double Sequence { get; set; }
        public DateTime? Start_On_Date { get; set; }
        public bool Internal { get; set; }
        public DateTime? Proceed_or_Approval_Date { get; set; }
        public DateTime? Completed_On { get; set; }
        public string Reason { get; set; }
        public string InitiatedBy { get; set; }
        public string GivenBy { get; set; }
        public string Spec_Section { get; set; }
        public string Work_Order { get; set; }
        public bool Cr_Misc { get; set; }
        public DateTime? Cr_Misc_Date { get; set; }
        public string Cr_Misc_Text { get; set; }
        public string Cr_Misc_List { get; set; }
        public string Cr_Misc_Contact { get; set; }
        public double Cr_Misc_Amount { get; set; }
        public DateTime DateTimeStamp { get; set; }

    }
}
