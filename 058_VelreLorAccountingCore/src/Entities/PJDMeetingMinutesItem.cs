using System;
using System.Collections.Concurrent;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// An object representing the composite key of the PJDMeetingMinutesItem entity
    /// </summary>
    public class PJDMeetingMinutesItemKey
    {
        /// <summary>
        /// The MeetingMinutesIndex property of the PJDMeetingMinutesItem entity
        /// </summary>
        public double MeetingMinutesIndex { get; set; }
        /// <summary>
        /// The MeetingMinutesItmSeqnc property of the PJDMeetingMinutesItem entity
        /// </summary>
        public string MeetingMinutesItmSeqnc { get; set; }
    }

    /// <summary>
    /// An object representing the PJDMeetingMinutesItem entity
    /// </summary>
    public class PJDMeetingMinutesItem : EntityBase<PJDMeetingMinutesItemKey>
    {
        /// <summary>
        /// Field values are held in a private struct; the key joins MeetingMinutesIndex with the
        /// string MeetingMinutesItmSeqnc.
        /// </summary>
        private PJDMeetingMinutesItemData _data;

        public override PJDMeetingMinutesItemKey PrimaryKey
        {
            get
            {
                // A fresh key object is built on each read, so editing it leaves this item
                // unchanged. The sequence part is a string, so key order and matching follow
                // string rules, for example "10" sorts before "9".
                return new PJDMeetingMinutesItemKey()
                {
                    MeetingMinutesIndex = this.MeetingMinutesIndex,
                    MeetingMinutesItmSeqnc = this.MeetingMinutesItmSeqnc
                };
            }
            set
            {
                // A null key throws before either field is set. A null MeetingMinutesItmSeqnc
                // inside the key is copied as it is.
                this.MeetingMinutesIndex = value.MeetingMinutesIndex;
                // Each key part raises its own notice, and the PrimaryKey notice comes last.
                this.MeetingMinutesItmSeqnc = value.MeetingMinutesItmSeqnc;
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// The MeetingMinutesIndex property of the PJDMeetingMinutesItem entity
        /// </summary>
        public double MeetingMinutesIndex
        {
            get { return _data.MeetingMinutesIndex; }
            set { _data.MeetingMinutesIndex = value; OnPropertyChanged("MeetingMinutesIndex"); }
        }

        /// <summary>
        /// The MeetingMinutesItmSeqnc property of the PJDMeetingMinutesItem entity
        /// </summary>
        public string MeetingMinutesItmSeqnc
        {
            get { return _data.MeetingMinutesItmSeqnc; }
            // A null or empty sequence is stored without checks, so a key part can be blank.
            set { _data.MeetingMinutesItmSeqnc = value; OnPropertyChanged("MeetingMinutesItmSeqnc"); }
        }

        /// <summary>
        /// The MeetingMinutesItemIndx property of the PJDMeetingMinutesItem entity
        /// </summary>
        public double MeetingMinutesItemIndx
        {
            // Stored apart from the key parts, so changing it does not change PrimaryKey.
            get { return _data.MeetingMinutesItemIndx; }
            set { _data.MeetingMinutesItemIndx = value; OnPropertyChanged("MeetingMinutesItemIndx"); }
        }

        /// <summary>
        /// The JobIndex property of the PJDMeetingMinutesItem entity
        /// </summary>
        public double JobIndex
        {
            get { return _data.JobIndex; }
            set { _data.JobIndex = value; OnPropertyChanged("JobIndex"); }
        }

        /// <summary>
        /// The MeetingMinutesNumber property of the PJDMeetingMinutesItem entity
        /// </summary>
        public string MeetingMinutesNumber
        {
            // Stored on the item apart from its parent minutes, so it is not updated when the
            // parent's Number changes.
            get { return _data.MeetingMinutesNumber; }
            set { _data.MeetingMinutesNumber = value; OnPropertyChanged("MeetingMinutesNumber"); }
        }

        /// <summary>
        /// The Topic property of the PJDMeetingMinutesItem entity
        /// </summary>
        public string Topic
        {
            get { return _data.Topic; }
            set { _data.Topic = value; OnPropertyChanged("Topic"); }
        }

        /// <summary>
        /// The SpecSection property of the PJDMeetingMinutesItem entity
        /// </summary>
        public string SpecSection
        {
            get { return _data.SpecSection; }
            set { _data.SpecSection = value; OnPropertyChanged("SpecSection"); }
        }

        /// <summary>
        /// The Subject property of the PJDMeetingMinutesItem entity
        /// </summary>
        public string Subject
        {
            get { return _data.Subject; }
            set { _data.Subject = value; OnPropertyChanged("Subject"); }
        }

        /// <summary>
        /// The Description property of the PJDMeetingMinutesItem entity
        /// </summary>
        public string Description
        {
            get { return _data.Description; }
            set { _data.Description = value; OnPropertyChanged("Description"); }
        }

        /// <summary>
        /// The Urgency property of the PJDMeetingMinutesItem entity
        /// </summary>
        public string Urgency
        {
            get { return _data.Urgency; }
            set { _data.Urgency = value; OnPropertyChanged("Urgency"); }
        }

        /// <summary>
        /// The Misc property of the PJDMeetingMinutesItem entity
        /// </summary>
        public string Misc
        {
            get { return _data.Misc; }
            set { _data.Misc = value; OnPropertyChanged("Misc"); }
        }

        /// <summary>
        /// The OpenDate property of the PJDMeetingMinutesItem entity
        /// </summary>
        public DateTime? OpenDate
        {
            get { return _data.OpenDate; }
            set { _data.OpenDate = value; OnPropertyChanged("OpenDate"); }
        }

        /// <summary>
        /// The DueDate property of the PJDMeetingMinutesItem entity
        /// </summary>
        public DateTime? DueDate
        {
            get { return _data.DueDate; }
            set { _data.DueDate = value; OnPropertyChanged("DueDate"); }
        }

        /// <summary>
        /// The Closed property of the PJDMeetingMinutesItem entity
        /// </summary>
        public bool Closed
        {
            get { return _data.Closed; }
            // Closed and ClosedDate are set on their own; setting Closed does not fill in
            // ClosedDate, and clearing it does not clear the date.
            set
            {
                _data.Closed = value; 
                OnPropertyChanged("Closed"); 
            }
        }

        /// <summary>
        /// The ClosedDate property of the PJDMeetingMinutesItem entity
        /// </summary>
        public DateTime? ClosedDate
        {
            get { return _data.ClosedDate; }
            // Nullable, so an item that was never closed can keep a null date.
            set { _data.ClosedDate = value; OnPropertyChanged("ClosedDate"); }
        }

        /// <summary>
        /// The NewItem property of the PJDMeetingMinutesItem entity
        /// </summary>
        public bool NewItem
        {
            get { return _data.NewItem; }
            // Flag only; nothing here sets or clears it when the item is created or saved.
            set { _data.NewItem = value; OnPropertyChanged("NewItem"); }
        }

        /// <summary>
        /// The OperatorStamp property of the PJDMeetingMinutesItem entity
        /// </summary>
        public string OperatorStamp
        {
            get { return _data.OperatorStamp; }
            set { _data.OperatorStamp = value; OnPropertyChanged("OperatorStamp"); }
        }

        /// <summary>
        /// The DateTimeStamp property of the PJDMeetingMinutesItem entity
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set { _data.DateTimeStamp = value; OnPropertyChanged("DateTimeStamp"); }
        }

        /// <summary>
        /// The Row_ID property of the PJDMeetingMinutesItem entity
        /// </summary>
        public override string Row_ID
        {
            get { return _data.Row_ID; }
            set { _data.Row_ID = value; OnPropertyChanged("Row_ID"); }
        }

        /// <summary>
        /// The Row_Version property of the PJDMeetingMinutesItem entity
        /// </summary>
        public string Row_Version
        {
            get { return _data.Row_Version; }
            set { _data.Row_Version = value; OnPropertyChanged("Row_Version"); }
        }

        /// <summary>
        /// Backing store for the item; the dates default to null, while DateTimeStamp defaults to
        /// DateTime.MinValue.
        /// </summary>
        private struct PJDMeetingMinutesItemData
        {
            internal double MeetingMinutesIndex;
            internal string MeetingMinutesItmSeqnc;
            internal double MeetingMinutesItemIndx;
            internal double JobIndex;
            internal string MeetingMinutesNumber;
            internal string Topic;
            internal string SpecSection;
            internal string Subject;
            internal string Description;
            internal string Urgency;
            internal string Misc;
            internal DateTime? OpenDate;
            internal DateTime? DueDate;
            internal bool Closed;
            internal DateTime? ClosedDate;
            internal bool NewItem;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
    }
}
