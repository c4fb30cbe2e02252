/*
 * Names a change request detail to delete by its index, with the change request's and the detail's
 * date-time stamps.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class PJCRDeleteDetailDTO
    {
        public DateTime ChangeRequestDateTimeStamp { get; set; }
        public DateTime ChangeRequestDetailDateTimeStamp { get; set; }
        public double ChangeRequestDetailIndex { get; set; }
    }
}
