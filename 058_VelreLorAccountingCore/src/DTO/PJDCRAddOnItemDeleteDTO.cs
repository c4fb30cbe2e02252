/*
 * Names an add-on to delete by its index and date-time stamp.
 */
using System;


namespace VelreLor.AccountingCore.DTO
{
    public class PJDCRAddOnItemDeleteDTO
    {
        public double AddOnIndex { get; set; }
        public DateTime AddOnDateTimeStamp { get; set; }
    }
}
