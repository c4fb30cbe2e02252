/*
 * Carries one change request header record as flat settable properties. Its key comes in two
 * forms: Change_Request_Index as a double and PrimaryKey as a PJDCRHeaderKey entity type.
 * Pricing_Method and Type are held as short codes.
 */
using System;
using System.Collections;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDCRHeaderDTO
    {
        public short Actual_Revenue_Status { get; set; }

        public string Cc { get; set; }

        public double Change_Order_Index { get; set; }

        public double Change_Request_Index { get; set; }

        public DateTime? Date { get; set; }

        public DateTime DateTimeStamp { get; set; }

        public string Description { get; set; }

        public string Estimate_Path { get; set; }

        public DateTime? Estimate_Send_Date { get; set; }

        public string Estimate_Status { get; set; }
        public string Job { get; set; }
        public string Job_Name { get; set; }
        public double Job_Index { get; set; }

        /// <summary>
        /// Untyped ArrayList, so readers must cast each element, and it stays null unless assigned.
        /// </summary>
        public ArrayList Links { get; set; }

        public string Notes { get; set; }

        public string Number { get; set; }

        public string Operator_Stamp { get; set; }

        public short Pricing_Method { get; set; }

        public PJDCRHeaderKey PrimaryKey { get; set; }

        public string Row_ID { get; set; }

        public string Row_Version { get; set; }

        public DateTime? SoV_Send_Date { get; set; }

        public string Status { get; set; }

        public double Total_Estimate { get; set; }

        public double Total_Price { get; set; }

        public short Type { get; set; }

        /// <summary>
        /// These four flags sit beside the stored columns as extra state; nothing in this class
        /// sets or links them to Status.
        /// </summary>
        public bool AllowApprovedCREditing { get; set; }

        public bool CRStatusApproved { get; set; }
        public bool EstimatesSentToJobCost { get; set; }
        public bool CRLinkedToChangeOrder { get; set; }
    }
}
