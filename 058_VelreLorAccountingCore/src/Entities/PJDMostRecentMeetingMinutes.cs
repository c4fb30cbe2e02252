using System;
using System.Collections.Concurrent;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// An object representing the composite key of the PJDMostRecentMeetingMinutes entity
    /// </summary>
    public class PJDMostRecentMeetingMinutesKey
    {
        /// <summary>
        /// The JobIndex property of the PJDMostRecentMeetingMinutes entity
        /// </summary>
        public double JobIndex { get; set; }
        /// <summary>
        /// The Type property of the PJDMostRecentMeetingMinutes entity
        /// </summary>
        public string Type { get; set; }
    }

    /// <summary>
    /// An object representing the PJDMostRecentMeetingMinutes entity
    /// </summary>
    public class PJDMostRecentMeetingMinutes : EntityBase<PJDMostRecentMeetingMinutesKey>
    {
        /// <summary>
        /// Holds at most one record per job and type because of its key. MeetingMinutesIndex is a
        /// plain field pointing to those minutes.
        /// </summary>
        private PJDMostRecentMeetingMinutesData _data;

        public override PJDMostRecentMeetingMinutesKey PrimaryKey
        {
            get
            {
                // The key is JobIndex plus Type, so Type is part of the identity: null, empty and
                // differently cased values give different keys. A new object is returned on each
                // read.
                return new PJDMostRecentMeetingMinutesKey()
                {
                    JobIndex = this.JobIndex,
                    Type = this.Type
                };
            }
            set
            {
                // A null key throws here. JobIndex is set first and raises its notice, then Type,
                // then PrimaryKey.
                this.JobIndex = value.JobIndex;
                this.Type = value.Type;
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// The JobIndex property of the PJDMostRecentMeetingMinutes entity
        /// </summary>
        public double JobIndex
        {
            get { return _data.JobIndex; }
            set { _data.JobIndex = value; OnPropertyChanged("JobIndex"); }
        }

        /// <summary>
        /// The Type property of the PJDMostRecentMeetingMinutes entity
        /// </summary>
        public string Type
        {
            get { return _data.Type; }
            set { _data.Type = value; OnPropertyChanged("Type"); }
        }

        /// <summary>
        /// The MeetingMinutesIndex property of the PJDMostRecentMeetingMinutes entity
        /// </summary>
        public double MeetingMinutesIndex
        {
            get { return _data.MeetingMinutesIndex; }
            // Changing which minutes are the latest only rewrites this value; the key stays the
            // same, and nothing here checks that the index exists.
            set { _data.MeetingMinutesIndex = value; OnPropertyChanged("MeetingMinutesIndex"); }
        }

        /// <summary>
        /// The OperatorStamp property of the PJDMostRecentMeetingMinutes entity
        /// </summary>
        public string OperatorStamp
        {
            get { return _data.OperatorStamp; }
            set { _data.OperatorStamp = value; OnPropertyChanged("OperatorStamp"); }
        }

        /// <summary>
        /// The DateTimeStamp property of the PJDMostRecentMeetingMinutes entity
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set { _data.DateTimeStamp = value; OnPropertyChanged("DateTimeStamp"); }
        }

        /// <summary>
        /// This struct has no Row_ID or Row_Version field, unlike the other records here.
        /// </summary>
        private struct PJDMostRecentMeetingMinutesData
        {
            internal double JobIndex;
            internal string Type;
            internal double MeetingMinutesIndex;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }
    }
}
