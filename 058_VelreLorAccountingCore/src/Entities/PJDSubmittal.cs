/*
 * Models one submittal row as a change-notifying entity. Every column value lives in a single
 * private struct, and each public property reads that struct directly; on set, it writes the field
 * and then calls OnPropertyChanged with the property's name. PrimaryKey adds no storage of its
 * own: it is built from SubmittalIndex on each read and written back into SubmittalIndex on each
 * set. DateTimeStamp and Row_ID override members declared by EntityBase, so code working through
 * the base type reaches the same struct fields.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJDSubmittal : EntityBase<PJDSubmittalKey>
    {
        /// <summary>
        /// Holds every column in one value type, so the entity's state is a single inline block.
        /// Until a setter runs, numbers are 0, bools are false, strings and the nullable dates are
        /// null, and DateTimeStamp is DateTime.MinValue.
        /// </summary>
        struct PJDSubmittalData
        {
            internal double SubmittalIndex;
            internal double JobIndex;
            internal string SpecSection;
            internal string Number;
            internal string Description;
            internal bool Closed;
            internal string Urgency;
            /// <summary>
            /// A ushort, so the count is limited to 0 through 65535 and can never be negative.
            /// </summary>
            internal ushort ItemsinSubmittal;
            internal bool TransmittalSentTo;
            internal bool TransmittalForwardedTo;
            /// <summary>
            /// The Required, Actual and StateDueDate values are nullable, so an unset date reads as
            /// null rather than DateTime.MinValue; DateTimeStamp is the only non-nullable date in
            /// this struct.
            /// </summary>
            internal DateTime? RequiredStartDate;
            internal DateTime? RequiredFinishDate;
            internal DateTime? RequiredOnSiteDate;
            internal DateTime? ActualStartDate;
            internal DateTime? ActualFinishDate;
            internal DateTime? ActualOnSiteDate;
            internal string Task;
            internal string SbmType;
            /// <summary>
            /// Copy counts are bytes, limited to 0 through 255. An int above 255 must be cast by
            /// the caller, and an unchecked cast wraps, so 300 becomes 44.
            /// </summary>
            internal byte CopiesToSend;
            internal byte CopiesToForward;
            internal string SubmittalState;
            internal DateTime? StateDueDate;
            internal string EarliestRevision;
            /// <summary>
            /// The earliest and current revision sequence numbers are bytes (0 to 255), stored
            /// beside their string revision values and set independently of them.
            /// </summary>
            internal byte EarliestRevisionSequenc;
            internal string CurrentRevision;
            internal byte CurrentRevisionSequence;
            internal string CurrentRevisionStatus;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// Kept as a field rather than a property so setters can assign one member of the struct in
        /// place; read through a property getter, the struct would be a copy and such an assignment
        /// would not compile.
        /// </summary>
        private PJDSubmittalData _data;
        public double SubmittalIndex
        {
            get => _data.SubmittalIndex;
            // Writes the field before calling OnPropertyChanged, so a handler that reads
            // SubmittalIndex already sees the new value. There is no equality check, so assigning
            // the current value still calls OnPropertyChanged. The name is a string literal, so
            // renaming the property means updating the literal too; the same holds for every
            // property below.
            set
            {
                _data.SubmittalIndex = value;
                OnPropertyChanged("SubmittalIndex");
            }
        }

        public double JobIndex
        {
            get => _data.JobIndex;
            set
            {
                _data.JobIndex = value;
                OnPropertyChanged("JobIndex");
            }
        }

        public string SpecSection
        {
            get => _data.SpecSection;
            set
            {
                _data.SpecSection = value;
                OnPropertyChanged("SpecSection");
            }
        }

        public string Number
        {
            get => _data.Number;
            set
            {
                _data.Number = value;
                OnPropertyChanged("Number");
            }
        }

        public string Description
        {
            get => _data.Description;
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        public bool Closed
        {
            get => _data.Closed;
            set
            {
                _data.Closed = value;
                OnPropertyChanged("Closed");
            }
        }

        public string Urgency
        {
            get => _data.Urgency;
            set
            {
                _data.Urgency = value;
                OnPropertyChanged("Urgency");
            }
        }

        public ushort ItemsinSubmittal
        {
            get => _data.ItemsinSubmittal;
            set
            {
                _data.ItemsinSubmittal = value;
                OnPropertyChanged("ItemsinSubmittal");
            }
        }

        public bool TransmittalSentTo
        {
            get => _data.TransmittalSentTo;
            set
            {
                _data.TransmittalSentTo = value;
                OnPropertyChanged("TransmittalSentTo");
            }
        }

        public bool TransmittalForwardedTo
        {
            get => _data.TransmittalForwardedTo;
            set
            {
                _data.TransmittalForwardedTo = value;
                OnPropertyChanged("TransmittalForwardedTo");
            }
        }

        public DateTime? RequiredStartDate
        {
            get => _data.RequiredStartDate;
            set
            {
                _data.RequiredStartDate = value;
                OnPropertyChanged("RequiredStartDate");
            }
        }

        public DateTime? RequiredFinishDate
        {
            get => _data.RequiredFinishDate;
            set
            {
                _data.RequiredFinishDate = value;
                OnPropertyChanged("RequiredFinishDate");
            }
        }

        public DateTime? RequiredOnSiteDate
        {
            get => _data.RequiredOnSiteDate;
            set
            {
                _data.RequiredOnSiteDate = value;
                OnPropertyChanged("RequiredOnSiteDate");
            }
        }

        public DateTime? ActualStartDate
        {
            get => _data.ActualStartDate;
            set
            {
                _data.ActualStartDate = value;
                OnPropertyChanged("ActualStartDate");
            }
        }

        public DateTime? ActualFinishDate
        {
            get => _data.ActualFinishDate;
            set
            {
                _data.ActualFinishDate = value;
                OnPropertyChanged("ActualFinishDate");
            }
        }

        public DateTime? ActualOnSiteDate
        {
            get => _data.ActualOnSiteDate;
            set
            {
                _data.ActualOnSiteDate = value;
                OnPropertyChanged("ActualOnSiteDate");
            }
        }

        public string Task
        {
            get => _data.Task;
            set
            {
                _data.Task = value;
                OnPropertyChanged("Task");
            }
        }

        public string SbmType
        {
            get => _data.SbmType;
            set
            {
                _data.SbmType = value;
                OnPropertyChanged("SbmType");
            }
        }

        public byte CopiesToSend
        {
            get => _data.CopiesToSend;
            set
            {
                _data.CopiesToSend = value;
                OnPropertyChanged("CopiesToSend");
            }
        }

        public byte CopiesToForward
        {
            get => _data.CopiesToForward;
            set
            {
                _data.CopiesToForward = value;
                OnPropertyChanged("CopiesToForward");
            }
        }

        public string SubmittalState
        {
            get => _data.SubmittalState;
            set
            {
                _data.SubmittalState = value;
                OnPropertyChanged("SubmittalState");
            }
        }

        public DateTime? StateDueDate
        {
            get => _data.StateDueDate;
            set
            {
                _data.StateDueDate = value;
                OnPropertyChanged("StateDueDate");
            }
        }

        public string EarliestRevision
        {
            get => _data.EarliestRevision;
            set
            {
                _data.EarliestRevision = value;
                OnPropertyChanged("EarliestRevision");
            }
        }

        public byte EarliestRevisionSequenc
        {
            get => _data.EarliestRevisionSequenc;
            set
            {
                _data.EarliestRevisionSequenc = value;
                OnPropertyChanged("EarliestRevisionSequenc");
            }
        }

        public string CurrentRevision
        {
            get => _data.CurrentRevision;
            set
            {
                _data.CurrentRevision = value;
                OnPropertyChanged("CurrentRevision");
            }
        }

        public byte CurrentRevisionSequence
        {
            get => _data.CurrentRevisionSequence;
            set
            {
                _data.CurrentRevisionSequence = value;
                OnPropertyChanged("CurrentRevisionSequence");
            }
        }

        public string CurrentRevisionStatus
        {
            get => _data.CurrentRevisionStatus;
            set
            {
                _data.CurrentRevisionStatus = value;
                OnPropertyChanged("CurrentRevisionStatus");
            }
        }

        public string OperatorStamp
        {
            get => _data.OperatorStamp;
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>
        /// Overrides the base member, so reads and writes made through EntityBase land in this
        /// struct field, and the call to OnPropertyChanged still uses this property's own name.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get => _data.DateTimeStamp;
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Also an override of a base member, stored in the struct the same way as the plain
        /// properties.
        /// </summary>
        public override string Row_ID
        {
            get => _data.Row_ID;
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }

        /// <summary>
        /// Unlike Row_ID and DateTimeStamp, this is not an override, so it is not visible through
        /// the EntityBase type.
        /// </summary>
        public string Row_Version
        {
            get => _data.Row_Version;
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }
        /// <summary>
        /// Each read builds a new PJDSubmittalKey from SubmittalIndex, so changing the returned key
        /// does not change the entity. With SubmittalIndex 42, setting key.SubmittalIndex = 7
        /// leaves the entity at 42 until the key is assigned back. Two reads give distinct objects,
        /// and the key class, which has no Equals override, compares by reference.
        /// </summary>
        public override PJDSubmittalKey PrimaryKey
        {
            get => new PJDSubmittalKey { SubmittalIndex = this.SubmittalIndex };
            set
            {
                // Goes through the SubmittalIndex property, so OnPropertyChanged is called twice,
                // first for SubmittalIndex and then for PrimaryKey. A null key throws
                // NullReferenceException on this member access before anything is stored.
                this.SubmittalIndex = value.SubmittalIndex;
                this.OnPropertyChanged(nameof(PrimaryKey));
            }
        }
    }
}
