/*
 * Carries the fields of one change request as plain settable properties, with no defaults or
 * validation of its own. The job and change request number are strings, while the record's index
 * and sequence are doubles.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDBaseChangeRequestDTO
    {
        public string JobNumber { get; set; }

        public string ChangeRequestNumber { get; set; }

        public double ChangeRequestIndex { get; set; }

        /// <summary>
        /// Date and the other DateTime? fields may be null, but DateTimeStamp just below is a
        /// non-nullable DateTime and defaults to DateTime.MinValue when never set.
        /// </summary>
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public string PricingMethod { get; set; }
        public string ToContact { get; set; }

        /// <summary>
        /// Unlike the single contact strings around it, copy contacts are held as a sequence, which
        /// stays null unless assigned.
        /// </summary>
        public IEnumerable<string> CCContacts { get; set; }

        public string FromContact { get; set; }

        public string Status { get; set; }

        public string Source { get; set; }

        public string SourceNumber { get; set; }

        public string ScheduleImpact { get; set; }

        public string Scope { get; set; }

        public double Sequence { get; set; }

        public DateTime DateTimeStamp { get; set; }

        public DateTime? ResponseDue { get; set; }

        public string Urgency { get; set; }

        public DateTime? StartedOn { get; set; }

        public string Reason { get; set; }

        public string InitiatedByContact { get; set; }

        public DateTime? NoticeDate { get; set; }

        public DateTime? NoticeCompletedDate { get; set; }

        public string NoticeGivenByContact { get; set; }

        public bool Internal { get; set; }

        public string Contract { get; set; }

        public string ContractItem { get; set; }

        public string Extra { get; set; }

        public string SpecSection { get; set; }

        public string WorkOrder { get; set; }

        /// <summary>
        /// CrMisc starts a group of miscellaneous fields whose amount is a nullable double, so a
        /// missing amount stays distinct from zero.
        /// </summary>
        public bool CrMisc { get; set; }

        public string CrMiscText { get; set; }

        public string CrMiscContact { get; set; }

        public DateTime? CrMiscDate { get; set; }

        public string CrMiscList { get; set; }

        public double? CrMiscAmount { get; set; }
    }
}
