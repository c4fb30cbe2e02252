/*
 * Names a change request detail to delete by its index and date-time stamp.
 */
using System;


namespace VelreLor.AccountingCore.DTO
{
    public class PJDCRDetailItemDeleteDTO
    {
        public double Change_Request_Detail_Index { get; set; }
        public DateTime CRDetailDateTimeStamp { get; set; }
    }
}
