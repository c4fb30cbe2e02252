/*
 * Describes when a report runs: Once and Recurrence flags, an optional start date and start time
 * held as separate nullable DateTime values, a RecurrenceOption type and an optional occurrence
 * value. Nothing here makes the two flags exclusive or ties OccurValue to RecurrenceType.
 * ReportSetting stores an instance as JSON text, so these property names, camel-cased on write,
 * are what that text carries.
 */
using System;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Models.Setting.ReportVersion
{
    public class RecurrentReportSetting
    {
        private bool _once;
        private bool _recurrence;
        private DateTime? _startDate;
        private DateTime? _startTime;
        private RecurrenceOption _recurrenceType;
        private int? _occurValue;

        public RecurrentReportSetting()
        {
        }

        public bool Once
        {
            get { return _once; }
            set { _once = value; }
        }

        public bool Recurrence
        {
            get { return _recurrence; }
            set { _recurrence = value; }
        }

        public DateTime? StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        public DateTime? StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public RecurrenceOption RecurrenceType
        {
            get { return _recurrenceType; }
            set { _recurrenceType = value; }
        }

        public int? OccurValue
        {
            get { return _occurValue; }
            set { _occurValue = value; }
        }
    }
}
