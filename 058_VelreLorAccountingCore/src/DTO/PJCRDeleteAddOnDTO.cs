/*
 * Names an add-on to delete by its index, with the change request's and the add-on's date-time
 * stamps.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class PJCRDeleteAddOnDTO
    {
        public DateTime ChangeRequestDateTimeStamp { get; set; }
        public DateTime AddOnDateTimeStamp { get; set; }
        public double AddOnIndex { get; set; }
    }
}
