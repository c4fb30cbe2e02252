using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The change request tab of a change request as the mobile app reads it: the stored fields, the status as its
    /// description, and the to, reply-to (from) and cc contact ids.
    /// </summary>
    public class PJDCRChangeRequestTabDTO
    {
        public double Change_Request_Index { get; set; }
        public short Type { get; set; }
        public string Job { get; set; }
        public double Change_Order_Index { get; set; }
        public string Number { get; set; }
        public string Description { get; set; }
        public DateTime? Date { get; set; }
        public string Source_Type { get; set; }
        public string Source_Type_Number { get; set; }
        public string Schedule_Impact { get; set; }
        public string Scope { get; set; }
        public string Status { get; set; }
        public double Approved_Price { get; set; }
        public string Cc { get; set; }
        public string ToContact { get; set; }
        public string FromContact { get; set; }
        public List<string> CCContacts { get; set; }
        public DateTime DateTimeStamp { get; set; }
    }
}
