/*
 * Holds one meeting-minutes record as an entity whose column values all live in a single private
 * struct, with each public property reading or writing one field of it. Every setter stores the
 * value first and only then raises OnPropertyChanged with the property's own name, so listeners
 * reading the property during the notification see the new value. The primary key is not stored on
 * its own: it is rebuilt from MeetingMinutesIndex on each read and written back through that
 * property.
 */
using System;
using System.Collections.Concurrent;
using Sage.Data.CRE;

namespace VelreLor.AccountingCore.Entities
{
    public class PJDMeetingMinutes : EntityBase<PJDMeetingMinutesKey>
    {
        /// <summary>
        /// Value-type store for every column; as a field of the class it is changed in place by the
        /// setters. Until a value is set, doubles read 0, strings and nullable dates read null, and
        /// DateTimeStamp reads DateTime.MinValue.
        /// </summary>
        private PJDMeetingMinutesData _data;

        public override PJDMeetingMinutesKey PrimaryKey
        {
            // Each read returns a new key object, so changing its MeetingMinutesIndex afterwards
            // does not change this entity; assign PrimaryKey or MeetingMinutesIndex instead.
            get { return new PJDMeetingMinutesKey() 
                {
                    MeetingMinutesIndex = this.MeetingMinutesIndex
                }; }
            // Goes through the MeetingMinutesIndex setter, so one assignment raises two
            // notifications, first MeetingMinutesIndex and then PrimaryKey; a null key throws
            // NullReferenceException before either is raised.
            set { this.MeetingMinutesIndex = value.MeetingMinutesIndex; OnPropertyChanged("PrimaryKey"); }
        }

        public double MeetingMinutesIndex
        {
            get { return _data.MeetingMinutesIndex; }
            // Changing this also changes what PrimaryKey returns, but only this property's name is
            // raised, not PrimaryKey.
            set { _data.MeetingMinutesIndex = value; OnPropertyChanged("MeetingMinutesIndex"); }
        }

        public double JobIndex
        {
            get { return _data.JobIndex; }
            set { _data.JobIndex = value; OnPropertyChanged("JobIndex"); }
        }

        public string Type
        {
            get { return _data.Type; }
            set { _data.Type = value; OnPropertyChanged("Type"); }
        }

        public string Number
        {
            get { return _data.Number; }
            set { _data.Number = value; OnPropertyChanged("Number"); }
        }

        public DateTime? MeetingDate
        {
            get { return _data.MeetingDate; }
            set { _data.MeetingDate = value; OnPropertyChanged("MeetingDate"); }
        }

        public string Purpose
        {
            get { return _data.Purpose; }
            set { _data.Purpose = value; OnPropertyChanged("Purpose"); }
        }

        public string Location
        {
            get { return _data.Location; }
            set { _data.Location = value; OnPropertyChanged("Location"); }
        }

        public DateTime? StartTime
        {
            get { return _data.StartTime; }
            set { _data.StartTime = value; OnPropertyChanged("StartTime"); }
        }

        public DateTime? EndTime
        {
            get { return _data.EndTime; }
            set { _data.EndTime = value; OnPropertyChanged("EndTime"); }
        }

        public DateTime? NextDate
        {
            get { return _data.NextDate; }
            set { _data.NextDate = value; OnPropertyChanged("NextDate"); }
        }

        public DateTime? NextTime
        {
            get { return _data.NextTime; }
            set { _data.NextTime = value; OnPropertyChanged("NextTime"); }
        }

        public string CcField
        {
            get { return _data.CcField; }
            set { _data.CcField = value; OnPropertyChanged("CcField"); }
        }

        public string MNUMSortKey
        {
            get { return _data.MNUMSortKey; }
            set { _data.MNUMSortKey = value; OnPropertyChanged("MNUMSortKey"); }
        }

        public string OperatorStamp
        {
            get { return _data.OperatorStamp; }
            set { _data.OperatorStamp = value; OnPropertyChanged("OperatorStamp"); }
        }

        /// <summary>
        /// Overrides the base member; unlike the nullable dates above it can never be null and
        /// reads DateTime.MinValue until set.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set { _data.DateTimeStamp = value; OnPropertyChanged("DateTimeStamp"); }
        }

        public override string Row_ID
        {
            get { return _data.Row_ID; }
            set { _data.Row_ID = value; OnPropertyChanged("Row_ID"); }
        }

        /// <summary>
        /// Unlike Row_ID this is not an override, so it exists only on this entity type.
        /// </summary>
        public string Row_Version
        {
            get { return _data.Row_Version; }
            set { _data.Row_Version = value; OnPropertyChanged("Row_Version"); }
        }

        private struct PJDMeetingMinutesData
        {
            internal double MeetingMinutesIndex;
            internal double JobIndex;
            internal string Type;
            internal string Number;
            internal DateTime? MeetingDate;
            internal string Purpose;
            internal string Location;
            internal DateTime? StartTime;
            internal DateTime? EndTime;
            internal DateTime? NextDate;
            internal DateTime? NextTime;
            internal string CcField;
            internal string MNUMSortKey;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
    }
}
