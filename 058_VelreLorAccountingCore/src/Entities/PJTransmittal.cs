/*
 * Represents one transmittal record carrying a JobIndex: its number, date, urgency and subject,
 * many yes/no flags, three byte copy counts, a bid due date, remarks, recipient text and audit
 * values. Every value lives in one private struct, _data; each property reads from it and, on set,
 * writes back and then calls OnPropertyChanged with its own name. PrimaryKey wraps
 * TransmittalIndex in a PJTransmittalKey. Unlike PJFREquipment it has no label table, notes or
 * links.
 */
namespace VelreLor.AccountingCore.Entities
{
    using System;

    public class PJTransmittal : EntityBase<PJTransmittalKey>
    {
        /// <summary>
        /// One field per property below, in the same order; adding a column means a field here plus
        /// a property that writes it and raises its own name.
        /// </summary>
        private struct PJTransmittalData
        {
            internal double TransmittalIndex;
            internal double JobIndex;
            internal string Number;
            internal DateTime? Date;
            internal string Urgency;
            internal string Subject;
            internal bool Attached;
            internal bool UnderSeparateCover;
            internal string TransmitVia;
            internal bool ShopDrawing;
            internal bool Prints;
            internal bool Plans;
            internal bool Samples;
            internal bool Specifications;
            internal bool CopyOfLetter;
            internal bool ChangeOrder;
            internal bool SendingOther;
            internal string SendingOtherDesc;
            internal bool ForApproval;
            internal bool ApprovedasSubmitted;
            internal bool Resubmit;
            internal byte CopiesforReview;
            internal bool ForYourUse;
            internal bool ApprovedasNoted;
            internal bool AsRequested;
            internal bool ReturnedforCorrections;
            internal bool Submit;
            internal byte CopiesforDistribution;
            internal bool ForReviewandComment;
            internal bool PrintsRetAfterLoan;
            internal bool Return;
            internal byte CorrectedPrints;
            internal bool ForBidsDue;
            internal DateTime? ForBidsDueBy;
            internal bool TransmittedOther;
            internal string TransmittedOtherDesc;
            internal string Remarks;
            internal string ToField;
            internal string CCField;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// A mutable struct held in a field so property setters can assign its members in place;
        /// new instances start with 0, null, false and DateTime.MinValue, and with null for both
        /// nullable dates.
        /// </summary>
        private PJTransmittalData _data;

        /// <summary>
        /// The primary key of the entity.
        /// </summary>
        public override PJTransmittalKey PrimaryKey
        {
            // Creates a fresh PJTransmittalKey on each read; edits to that object are not written
            // back.
            get { return new PJTransmittalKey { TransmittalIndex = this.TransmittalIndex }; }
            set
            {
                // Routes through the TransmittalIndex property, so setting the key raises
                // TransmittalIndex and then PrimaryKey; a null key throws NullReferenceException
                // before either.
                this.TransmittalIndex = value.TransmittalIndex;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        public Double TransmittalIndex
        {
            // The only key component; assigning it directly changes the key without a PrimaryKey
            // notification.
            get { return this._data.TransmittalIndex; }
            set
            {
                this._data.TransmittalIndex = value;
                this.OnPropertyChanged("TransmittalIndex");
            }
        }
        public Double JobIndex
        {
            // Plain double; nothing here checks that a matching job exists.
            get { return this._data.JobIndex; }
            set
            {
                this._data.JobIndex = value;
                this.OnPropertyChanged("JobIndex");
            }
        }
        public string Number
        {
            // Stored as a string exactly as given, so any format, including letters, is kept.
            get { return this._data.Number; }
            set
            {
                this._data.Number = value;
                this.OnPropertyChanged("Number");
            }
        }
        public DateTime? Date
        {
            // Nullable: null means no date, and it is the default.
            get { return this._data.Date; }
            set
            {
                this._data.Date = value;
                this.OnPropertyChanged("Date");
            }
        }
        public string Urgency
        {
            // Any string is accepted; no list of allowed urgency values is checked.
            get { return this._data.Urgency; }
            set
            {
                this._data.Urgency = value;
                this.OnPropertyChanged("Urgency");
            }
        }
        public string Subject
        {
            // Free text, null until set.
            get { return this._data.Subject; }
            set
            {
                this._data.Subject = value;
                this.OnPropertyChanged("Subject");
            }
        }
        public bool Attached
        {
            // Attached and UnderSeparateCover are independent bools; both may be true or both
            // false, since neither setter clears the other.
            get { return this._data.Attached; }
            set
            {
                this._data.Attached = value;
                this.OnPropertyChanged("Attached");
            }
        }
        public bool UnderSeparateCover
        {
            get { return this._data.UnderSeparateCover; }
            set
            {
                this._data.UnderSeparateCover = value;
                this.OnPropertyChanged("UnderSeparateCover");
            }
        }
        public string TransmitVia
        {
            // Stored as free text, set apart from and not derived from the Attached and
            // UnderSeparateCover flags.
            get { return this._data.TransmitVia; }
            set
            {
                this._data.TransmitVia = value;
                this.OnPropertyChanged("TransmitVia");
            }
        }
        public bool ShopDrawing
        {
            // The flags from ShopDrawing through ChangeOrder are each independent bools; any mix,
            // including none, can be stored.
            get { return this._data.ShopDrawing; }
            set
            {
                this._data.ShopDrawing = value;
                this.OnPropertyChanged("ShopDrawing");
            }
        }
        public bool Prints
        {
            get { return this._data.Prints; }
            set
            {
                this._data.Prints = value;
                this.OnPropertyChanged("Prints");
            }
        }
        public bool Plans
        {
            get { return this._data.Plans; }
            set
            {
                this._data.Plans = value;
                this.OnPropertyChanged("Plans");
            }
        }
        public bool Samples
        {
            get { return this._data.Samples; }
            set
            {
                this._data.Samples = value;
                this.OnPropertyChanged("Samples");
            }
        }
        public bool Specifications
        {
            get { return this._data.Specifications; }
            set
            {
                this._data.Specifications = value;
                this.OnPropertyChanged("Specifications");
            }
        }
        public bool CopyOfLetter
        {
            get { return this._data.CopyOfLetter; }
            set
            {
                this._data.CopyOfLetter = value;
                this.OnPropertyChanged("CopyOfLetter");
            }
        }
        public bool ChangeOrder
        {
            get { return this._data.ChangeOrder; }
            set
            {
                this._data.ChangeOrder = value;
                this.OnPropertyChanged("ChangeOrder");
            }
        }
        public bool SendingOther
        {
            // The flag and SendingOtherDesc are separate: setting one never changes the other, so
            // a description may be present while the flag is false.
            get { return this._data.SendingOther; }
            set
            {
                this._data.SendingOther = value;
                this.OnPropertyChanged("SendingOther");
            }
        }
        public string SendingOtherDesc
        {
            get { return this._data.SendingOtherDesc; }
            set
            {
                this._data.SendingOtherDesc = value;
                this.OnPropertyChanged("SendingOtherDesc");
            }
        }
        public bool ForApproval
        {
            get { return this._data.ForApproval; }
            set
            {
                this._data.ForApproval = value;
                this.OnPropertyChanged("ForApproval");
            }
        }
        public bool ApprovedasSubmitted
        {
            // Status flags such as this, ApprovedasNoted and ReturnedforCorrections are
            // independent; the class does not make them exclusive.
            get { return this._data.ApprovedasSubmitted; }
            set
            {
                this._data.ApprovedasSubmitted = value;
                this.OnPropertyChanged("ApprovedasSubmitted");
            }
        }
        public bool Resubmit
        {
            get { return this._data.Resubmit; }
            set
            {
                this._data.Resubmit = value;
                this.OnPropertyChanged("Resubmit");
            }
        }
        public byte CopiesforReview
        {
            // The byte type limits the count to 0–255; callers passing an int must cast, and an
            // unchecked cast wraps, so (byte)300 stores 44.
            get { return this._data.CopiesforReview; }
            set
            {
                this._data.CopiesforReview = value;
                this.OnPropertyChanged("CopiesforReview");
            }
        }
        public bool ForYourUse
        {
            get { return this._data.ForYourUse; }
            set
            {
                this._data.ForYourUse = value;
                this.OnPropertyChanged("ForYourUse");
            }
        }
        public bool ApprovedasNoted
        {
            get { return this._data.ApprovedasNoted; }
            set
            {
                this._data.ApprovedasNoted = value;
                this.OnPropertyChanged("ApprovedasNoted");
            }
        }
        public bool AsRequested
        {
            get { return this._data.AsRequested; }
            set
            {
                this._data.AsRequested = value;
                this.OnPropertyChanged("AsRequested");
            }
        }
        public bool ReturnedforCorrections
        {
            get { return this._data.ReturnedforCorrections; }
            set
            {
                this._data.ReturnedforCorrections = value;
                this.OnPropertyChanged("ReturnedforCorrections");
            }
        }
        public bool Submit
        {
            // Submit and Resubmit are separate flags; setting one leaves the other untouched.
            get { return this._data.Submit; }
            set
            {
                this._data.Submit = value;
                this.OnPropertyChanged("Submit");
            }
        }
        public byte CopiesforDistribution
        {
            // Same 0–255 byte range as CopiesforReview; 255 is the largest count it can hold.
            get { return this._data.CopiesforDistribution; }
            set
            {
                this._data.CopiesforDistribution = value;
                this.OnPropertyChanged("CopiesforDistribution");
            }
        }
        public bool ForReviewandComment
        {
            get { return this._data.ForReviewandComment; }
            set
            {
                this._data.ForReviewandComment = value;
                this.OnPropertyChanged("ForReviewandComment");
            }
        }
        public bool PrintsRetAfterLoan
        {
            get { return this._data.PrintsRetAfterLoan; }
            set
            {
                this._data.PrintsRetAfterLoan = value;
                this.OnPropertyChanged("PrintsRetAfterLoan");
            }
        }
        public bool Return
        {
            // Return is a legal property name only because C# keywords are case-sensitive and it
            // differs from return.
            get { return this._data.Return; }
            set
            {
                this._data.Return = value;
                this.OnPropertyChanged("Return");
            }
        }
        public byte CorrectedPrints
        {
            // Also a byte count, 0–255.
            get { return this._data.CorrectedPrints; }
            set
            {
                this._data.CorrectedPrints = value;
                this.OnPropertyChanged("CorrectedPrints");
            }
        }
        public bool ForBidsDue
        {
            // Stored apart from ForBidsDueBy, so a due date may be set while this flag is false,
            // or the reverse.
            get { return this._data.ForBidsDue; }
            set
            {
                this._data.ForBidsDue = value;
                this.OnPropertyChanged("ForBidsDue");
            }
        }
        public DateTime? ForBidsDueBy
        {
            // Nullable date, null by default; setting null clears it and still raises the
            // notification.
            get { return this._data.ForBidsDueBy; }
            set
            {
                this._data.ForBidsDueBy = value;
                this.OnPropertyChanged("ForBidsDueBy");
            }
        }
        public bool TransmittedOther
        {
            // Paired with TransmittedOtherDesc only by name; the two are set separately.
            get { return this._data.TransmittedOther; }
            set
            {
                this._data.TransmittedOther = value;
                this.OnPropertyChanged("TransmittedOther");
            }
        }
        public string TransmittedOtherDesc
        {
            get { return this._data.TransmittedOtherDesc; }
            set
            {
                this._data.TransmittedOtherDesc = value;
                this.OnPropertyChanged("TransmittedOtherDesc");
            }
        }
        public string Remarks
        {
            // No length check is made; the string is stored exactly as given, including null.
            get { return this._data.Remarks; }
            set
            {
                this._data.Remarks = value;
                this.OnPropertyChanged("Remarks");
            }
        }
        public string ToField
        {
            // ToField and CCField are single strings; any list of recipients inside them is not
            // parsed here.
            get { return this._data.ToField; }
            set
            {
                this._data.ToField = value;
                this.OnPropertyChanged("ToField");
            }
        }
        public string CCField
        {
            get { return this._data.CCField; }
            set
            {
                this._data.CCField = value;
                this.OnPropertyChanged("CCField");
            }
        }
        public string OperatorStamp
        {
            // Plain string with no override; unlike DateTimeStamp and Row_ID, it is declared only
            // in this class.
            get { return this._data.OperatorStamp; }
            set
            {
                this._data.OperatorStamp = value;
                this.OnPropertyChanged("OperatorStamp");
            }
        }
        public override DateTime DateTimeStamp
        {
            // Overrides the base DateTimeStamp but keeps its value in _data; it is not set on
            // construction here, so it stays DateTime.MinValue until assigned.
            get { return this._data.DateTimeStamp; }
            set
            {
                this._data.DateTimeStamp = value;
                this.OnPropertyChanged("DateTimeStamp");
            }
        }
        public override string Row_ID
        {
            // Overrides the base Row_ID; Row_Version below is new in this class and carries no
            // override.
            get { return this._data.Row_ID; }
            set
            {
                this._data.Row_ID = value;
                this.OnPropertyChanged("Row_ID");
            }
        }
        public string Row_Version
        {
            // Stored as given; no comparison against a stored version happens in this class.
            get { return this._data.Row_Version; }
            set
            {
                this._data.Row_Version = value;
                this.OnPropertyChanged("Row_Version");
            }
        }
    }
}
