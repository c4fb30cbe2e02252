/*
 * Holds one change order as read back, using underscore names and System.String types. Status is
 * an Int16 code here, while the list item form carries it as a string.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System;

    public class PJDChangeOrderItemDTO 
    {
        public Double Change_Order_Index { get; set; }
        public Double Job_Index { get; set; }
        public System.String Job { get; set; }
        public System.String Job_Name { get; set; }
        public System.String Number { get; set; }
        public System.String Number_Sort_Key { get; set; }
        public System.String Description { get; set; }
        /// <summary>
        /// Only the date fields are nullable. The totals and the two flags default to zero and
        /// false.
        /// </summary>
        public Nullable<DateTime> Date { get; set; }
        public Nullable<DateTime> Est_Send_Date { get; set; }
        public System.String Contract { get; set; }
        public System.String Contract_Item { get; set; }
        public System.String Schedule_Impact { get; set; }
        public Nullable<DateTime> Revised_Completion_Date { get; set; }
        public Int16 Status { get; set; }
        public Boolean Release_to_Accounting { get; set; }
        public Boolean Revise_Contract_Amount { get; set; }
        public Nullable<DateTime> Post_Approved_Date { get; set; }
        /// <summary>
        /// The approval date and the approval time are kept in two separate nullable DateTime
        /// values.
        /// </summary>
        public Nullable<DateTime> Post_Approved_Time { get; set; }
        public Double Total_Price { get; set; }
        public Double Total_Estimate { get; set; }
        /// <summary>
        /// Date and time stamps are strings, not DateTime values, so they carry whatever text they
        /// were given.
        /// </summary>
        public System.String Date_Stamp { get; set; }
        public System.String Time_Stamp { get; set; }
        public string Row_ID { get; set; }

    }
}
#pragma warning restore 1591
