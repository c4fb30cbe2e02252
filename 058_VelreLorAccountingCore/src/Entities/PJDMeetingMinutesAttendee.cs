using System;
using System.Collections.Concurrent;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// An object representing the composite key of the PJDMeetingMinutesAttendee entity
    /// </summary>
    public class PJDMeetingMinutesAttendeeKey
    {
        /// <summary>
        /// The MeetingMinutesIndex property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public double MeetingMinutesIndex { get; set; }
        /// <summary>
        /// The AttendeeSequence property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public double AttendeeSequence { get; set; }
    }

    /// <summary>
    /// An object representing the PJDMeetingMinutesAttendee entity
    /// </summary>
    public class PJDMeetingMinutesAttendee : EntityBase<PJDMeetingMinutesAttendeeKey>
    {
        /// <summary>
        /// Field values are kept in a private struct, so a new attendee reads zero indexes, false
        /// flags and null strings until set.
        /// </summary>
        private PJDMeetingMinutesAttendeeData _data;

        public override PJDMeetingMinutesAttendeeKey PrimaryKey
        {
            get
            {
                // Key is MeetingMinutesIndex plus AttendeeSequence, so the same sequence number
                // may repeat under different minutes. A new key object is returned on each read,
                // so edits to it do not reach this record.
                return new PJDMeetingMinutesAttendeeKey()
                {
                    MeetingMinutesIndex = this.MeetingMinutesIndex,
                    AttendeeSequence = this.AttendeeSequence
                };
            }
            set
            {
                // Assigning a null key throws here before any field changes. Otherwise the two key
                // parts are set in order, each raising its own notice before the PrimaryKey
                // notice.
                this.MeetingMinutesIndex = value.MeetingMinutesIndex;
                this.AttendeeSequence = value.AttendeeSequence;
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// The MeetingMinutesIndex property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public double MeetingMinutesIndex
        {
            get { return _data.MeetingMinutesIndex; }
            // Notices are raised on every assignment, whether or not the value changed.
            set { _data.MeetingMinutesIndex = value; OnPropertyChanged("MeetingMinutesIndex"); }
        }

        /// <summary>
        /// The AttendeeSequence property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public double AttendeeSequence
        {
            get { return _data.AttendeeSequence; }
            set { _data.AttendeeSequence = value; OnPropertyChanged("AttendeeSequence"); }
        }

        /// <summary>
        /// The Jobindex property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public double Jobindex
        {
            get { return _data.Jobindex; }
            set { _data.Jobindex = value; OnPropertyChanged("Jobindex"); }
        }

        /// <summary>
        /// The Regularattendee property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public bool Regularattendee
        {
            // Regularattendee and Attended are separate flags, so a regular attendee can still be
            // marked as absent.
            get { return _data.Regularattendee; }
            set { _data.Regularattendee = value; OnPropertyChanged("Regularattendee"); }
        }

        /// <summary>
        /// The Attended property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public bool Attended
        {
            get { return _data.Attended; }
            set { _data.Attended = value; OnPropertyChanged("Attended"); }
        }

        /// <summary>
        /// The Comments property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public string Comments
        {
            get { return _data.Comments; }
            set { _data.Comments = value; OnPropertyChanged("Comments"); }
        }

        /// <summary>
        /// The OperatorStamp property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public string OperatorStamp
        {
            get { return _data.OperatorStamp; }
            set { _data.OperatorStamp = value; OnPropertyChanged("OperatorStamp"); }
        }

        /// <summary>
        /// The DateTimeStamp property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set { _data.DateTimeStamp = value; OnPropertyChanged("DateTimeStamp"); }
        }

        /// <summary>
        /// The Row_ID property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public override string Row_ID
        {
            get { return _data.Row_ID; }
            set { _data.Row_ID = value; OnPropertyChanged("Row_ID"); }
        }

        /// <summary>
        /// The Row_Version property of the PJDMeetingMinutesAttendee entity
        /// </summary>
        public string Row_Version
        {
            get { return _data.Row_Version; }
            set { _data.Row_Version = value; OnPropertyChanged("Row_Version"); }
        }

        /// <summary>
        /// Backing store for the attendee's fields; key parts are doubles, so the sequence is not
        /// limited to whole numbers by type.
        /// </summary>
        private struct PJDMeetingMinutesAttendeeData
        {
            internal double MeetingMinutesIndex;
            internal double AttendeeSequence;
            internal double Jobindex;
            internal bool Regularattendee;
            internal bool Attended;
            internal string Comments;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
    }
}
