/*
 * Holds one submittal revision record. The record is keyed by the pair of submittal index and
 * revision sequence, and carries received, sent, returned and forwarded dates, copy counts,
 * status, remarks and operator stamp. Every property reads and writes one field of the private
 * struct _data, then calls OnPropertyChanged with its own name. PrimaryKey is not stored
 * separately; it is built on demand from the two key properties.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJDSubmittalSBMRevision : EntityBase<PJDSubmittalSBMRevisionKey>
    {
        /// <summary>
        /// Because _data is a struct, its fields hold defaults before any setter runs: 0 for the
        /// index, sequence and counts, null for strings and nullable dates, and DateTime.MinValue
        /// for DateTimeStamp.
        /// </summary>
        private PJDSubmittalSBMRevisionData _data;

        public override PJDSubmittalSBMRevisionKey PrimaryKey
        {
            get
            {
                // A new key object is built on every read, so changing the returned key does not
                // change this entity; assign a key through the setter instead.
                return new PJDSubmittalSBMRevisionKey()
                {
                    SubmittalIndex = this.SubmittalIndex,
                    RevisionSequence = this.RevisionSequence                    
                };
            }
            set
            {
                // These lines go through the SubmittalIndex and RevisionSequence setters, so one
                // assignment of PrimaryKey raises three notifications in order: SubmittalIndex,
                // RevisionSequence, then PrimaryKey.
                this.SubmittalIndex = value.SubmittalIndex;
                this.RevisionSequence = value.RevisionSequence;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        public double SubmittalIndex
        {
            get { return _data.SubmittalIndex; }
            set
            {
                _data.SubmittalIndex = value;
                // Setters never compare against the old value, so assigning the same number again
                // still calls OnPropertyChanged.
                OnPropertyChanged("SubmittalIndex");
            }
        }

        /// <summary>
        /// The sequence is a byte with range 0 to 255. In an unchecked context a cast such as
        /// (byte)256 wraps to 0, giving the same key pair as sequence 0.
        /// </summary>
        public byte RevisionSequence
        {
            get { return _data.RevisionSequence; }
            set
            {
                _data.RevisionSequence = value;
                OnPropertyChanged("RevisionSequence");
            }
        }

        public string Revision
        {
            get { return _data.Revision; }
            set
            {
                _data.Revision = value;
                OnPropertyChanged("Revision");
            }
        }
        /// <summary>
        /// This and the other nullable dates stay null until set, and nothing checks their order,
        /// so a ReturnedDate earlier than ReceivedDate is stored as given.
        /// </summary>
        public DateTime? ReceivedDueDate
        {
            get { return _data.ReceivedDueDate; }
            set
            {
                _data.ReceivedDueDate = value;
                OnPropertyChanged("ReceivedDueDate");
            }
        }
        public DateTime? ReceivedDate
        {
            get { return _data.ReceivedDate; }
            set
            {
                _data.ReceivedDate = value;
                OnPropertyChanged("ReceivedDate");
            }
        }

        /// <summary>
        /// Each copy count is a byte (0 to 255) and is set independently, so CopiesReturned may
        /// exceed CopiesSent without any error here.
        /// </summary>
        public byte CopiesReceived
        {
            get { return _data.CopiesReceived; }
            set
            {
                _data.CopiesReceived = value;
                OnPropertyChanged("CopiesReceived");
            }
        }
        public DateTime? SentDate
        {
            get { return _data.SentDate; }
            set
            {
                _data.SentDate = value;
                OnPropertyChanged("SentDate");
            }
        }
        public byte CopiesSent
        {
            get { return _data.CopiesSent; }
            set
            {
                _data.CopiesSent = value;
                OnPropertyChanged("CopiesSent");
            }
        }
        public DateTime? ReturnedDueDate
        {
            get { return _data.ReturnedDueDate; }
            set
            {
                _data.ReturnedDueDate = value;
                OnPropertyChanged("ReturnedDueDate");
            }
        }
        public DateTime? ReturnedDate
        {
            get { return _data.ReturnedDate; }
            set
            {
                _data.ReturnedDate = value;
                OnPropertyChanged("ReturnedDate");
            }
        }
        public byte CopiesReturned
        {
            get { return _data.CopiesReturned; }
            set
            {
                _data.CopiesReturned = value;
                OnPropertyChanged("CopiesReturned");
            }
        }

        /// <summary>
        /// Like Revision, this is a free string that starts as null and is not validated.
        /// </summary>
        public string RevisionStatus
        {
            get { return _data.RevisionStatus; }
            set
            {
                _data.RevisionStatus = value;
                OnPropertyChanged("RevisionStatus");
            }
        }

        public DateTime? DateForwarded
        {
            get { return _data.DateForwarded; }
            set
            {
                _data.DateForwarded = value;
                OnPropertyChanged("DateForwarded");
            }
        }
        public byte CopiesForwarded
        {
            get { return _data.CopiesForwarded; }
            set
            {
                _data.CopiesForwarded = value;
                OnPropertyChanged("CopiesForwarded");
            }
        }
        public string Remarks
        {
            get { return _data.Remarks; }
            set
            {
                _data.Remarks = value;
                OnPropertyChanged("Remarks");
            }
        }
        public DateTime? RevisionStartDate
        {
            get { return _data.RevisionStartDate; }
            set
            {
                _data.RevisionStartDate = value;
                OnPropertyChanged("RevisionStartDate");
            }
        }
        public DateTime? RevisionEndDate
        {
            get { return _data.RevisionEndDate; }
            set
            {
                _data.RevisionEndDate = value;
                OnPropertyChanged("RevisionEndDate");
            }
        }
        public string OperatorStamp
        {
            get { return _data.OperatorStamp; }
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }
        /// <summary>
        /// Overrides the base member and, unlike the other dates, is not nullable, so a stamp that
        /// was never set reads as DateTime.MinValue.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }
        /// <summary>
        /// All state lives in this one struct field, and because _data is a field rather than a
        /// copy, each setter updates it in place.
        /// </summary>
        private struct PJDSubmittalSBMRevisionData
        {
            internal double SubmittalIndex;
            internal byte RevisionSequence;
            internal string Revision;
            internal DateTime? ReceivedDueDate;
            internal DateTime? ReceivedDate;
            internal byte CopiesReceived;
            internal DateTime? SentDate;
            internal byte CopiesSent;
            internal DateTime? ReturnedDueDate;
            internal DateTime? ReturnedDate;
            internal byte CopiesReturned;
            internal string RevisionStatus;
            internal DateTime? DateForwarded;            
            internal byte CopiesForwarded;
            internal string Remarks;
            internal DateTime? RevisionStartDate;
            internal DateTime? RevisionEndDate;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }
    }
}
