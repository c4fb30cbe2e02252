/*
 * Models one RFI row on a base that carries notes and attachments. Values live in a private
 * struct; each data property writes its field, then calls OnPropertyChanged with its nameof name,
 * and carries a PervasiveIdentifier code. A static dictionary maps property names to display
 * labels, which are read through GetHumanReadableDescription. PrimaryKey wraps RFI_Index, while
 * Links and Notes are plain auto-properties kept outside the struct.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class PJRFI : EntityBaseNotesAndAttachments<PJRFIKey>
    {
        /// <summary>
        /// Holds all column values in one value type. Until set, numbers read as 0, bools as false,
        /// strings and nullable dates as null, and DateTimeStamp as DateTime.MinValue.
        /// </summary>
        private struct PJRFIData
        {
            internal double RFI_Index;
            internal double Job_Index;
            internal string Number;
            internal DateTime? Date;
            internal bool Closed;
            internal string Subject;
            internal string Urgency;
            internal string Drawing_Reference;
            internal string Spec_Section;
            internal string Question;
            internal DateTime? Required_Date;
            internal string Received_Number;
            internal bool Schedule_Impact;
            /// <summary>
            /// Time and the Amount field below are strings, so whatever text is assigned is stored
            /// as is, with no numeric parsing or range check.
            /// </summary>
            internal string Time;
            internal bool Cost_Impact;
            internal string Amount;
            internal string Answer;
            internal string RFI_Status;
            internal DateTime? Answered_Date;
            internal DateTime? Returned_Date;
            internal DateTime? Forwarded_Date;
            internal string CC_Field;
            internal string Forward_Field;
            internal string RNUM_Sort_Key;
            /// <summary>
            /// A double like the index fields, reading 0 until it is set.
            /// </summary>
            internal double Change_Request_Index;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// Setters assign members of this field in place; read through a property getter, the
        /// struct would be a copy and those assignments would not compile.
        /// </summary>
        private PJRFIData _data;

        public override PJRFIKey PrimaryKey
        {
            // Each read returns a new PJRFIKey holding RFI_Index, so edits to the returned key do
            // not reach the entity until the key is assigned back.
            get => new PJRFIKey { RFI_Index = this.RFI_Index };
            set
            {
                // Writes through the RFI_Index property, so OnPropertyChanged runs for RFI_Index
                // and then for PrimaryKey; a null key throws before anything is stored.
                this.RFI_Index = value.RFI_Index;
                this.OnPropertyChanged(nameof(PrimaryKey));
            }
        }

		/// <summary>Maps property name to its description.</summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ "RFI_Index", "RFI Index" },
			{ "Job_Index", "Job Index" },
			{ "Number", "Number" },
			{ "Date", "Date" },
			{ "Closed", "Closed" },
			{ "Subject", "Subject" },
			{ "Urgency", "Urgency" },
			{ "Drawing_Reference", "Drawing Reference" },
			{ "Spec_Section", "Spec. Section" },
			{ "Question", "Question" },
			{ "Required_Date", "Required Date" },
			{ "Received_Number", "Received Number" },
			{ "Schedule_Impact", "Schedule Impact" },
			{ "Time", "Time" },
			{ "Cost_Impact", "Cost Impact" },
			{ "Amount", "Amount" },
			{ "Answer", "Answer" },
			{ "RFI_Status", "RFI Status" },
			{ "Answered_Date", "Answered Date" },
			{ "Returned_Date", "Returned Date" },
			{ "Forwarded_Date", "Forwarded Date" },
			{ "CC_Field", "CC Field" },
			{ "Forward_Field", "Forward Field" },
			{ "RNUM_Sort_Key", "RNUM Sort Key" },
			{ "Change_Request_Index", "Change Request Index" },
			{ "Operator_Stamp", "Operator Stamp" },
			{ "Row_ID", "Row ID" },
			{ "Row_Version", "Row Version" }
		};

		/// <summary>
		/// Provides human readable description of the entity property.
		/// </summary>
		/// <param name="propertyName">Property's name. Should not be null.</param>
		/// <returns>Human readable description.</returns>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// A null name is rejected here with this method's own parameter name; without this
			// check, Dictionary.TryGetValue would throw for the null key itself.
			if (propertyName == null)
			{
				throw new ArgumentNullException(nameof(propertyName));
			}
			// The boolean result is ignored, so an unknown name leaves description null. The
			// lookup is case-sensitive: "Spec_Section" gives "Spec. Section" while "spec_section"
			// gives null. DateTimeStamp has no entry, so it also gives null even though it is a
			// property of this class.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string description);

			// Once the name is non-null, callers get either the label or null and no exception.
			return description;
		}

		/// <summary>
		/// Every data property from here on carries a PervasiveIdentifier with a short code,
		/// including the DateTimeStamp and Row_ID overrides; PrimaryKey, Links and Notes do not.
		/// </summary>
		[PervasiveIdentifier("RID")]
        public double RFI_Index
        {
            get => _data.RFI_Index;
            // Stores the value before calling OnPropertyChanged, so a handler reading RFI_Index
            // already sees the new value. Assigning an unchanged value still calls it. PrimaryKey
            // reads and writes through this property.
            set
            {
                _data.RFI_Index = value;
                OnPropertyChanged(nameof(RFI_Index));
            }
        }

        [PervasiveIdentifier("RJOB")]
        public double Job_Index
        {
            get => _data.Job_Index;
            set
            {
                _data.Job_Index = value;
                OnPropertyChanged(nameof(Job_Index));
            }
        }

        [PervasiveIdentifier("RNUM")]
        public string Number
        {
            get => _data.Number;
            set
            {
                _data.Number = value;
                OnPropertyChanged(nameof(Number));
            }
        }

        /// <summary>
        /// Like every date here except DateTimeStamp, this is nullable, so an unset date is null
        /// rather than DateTime.MinValue.
        /// </summary>
        [PervasiveIdentifier("RDATE")]
        public DateTime? Date
        {
            get => _data.Date;
            set
            {
                _data.Date = value;
                OnPropertyChanged(nameof(Date));
            }
        }

        [PervasiveIdentifier("RCLOSE")]
        public bool Closed
        {
            get => _data.Closed;
            set
            {
                _data.Closed = value;
                OnPropertyChanged(nameof(Closed));
            }
        }

        [PervasiveIdentifier("RSUB")]
        public string Subject
        {
            get => _data.Subject;
            set
            {
                _data.Subject = value;
                OnPropertyChanged(nameof(Subject));
            }
        }

        [PervasiveIdentifier("RURGEN")]
        public string Urgency
        {
            get => _data.Urgency;
            set
            {
                _data.Urgency = value;
                OnPropertyChanged(nameof(Urgency));
            }
        }

        [PervasiveIdentifier("RDRAW")]
        public string Drawing_Reference
        {
            get => _data.Drawing_Reference;
            set
            {
                _data.Drawing_Reference = value;
                OnPropertyChanged(nameof(Drawing_Reference));
            }
        }

        [PervasiveIdentifier("RSS")]
        public string Spec_Section
        {
            get => _data.Spec_Section;
            set
            {
                _data.Spec_Section = value;
                OnPropertyChanged(nameof(Spec_Section));
            }
        }

        [PervasiveIdentifier("RQUEST")]
        public string Question
        {
            get => _data.Question;
            set
            {
                _data.Question = value;
                OnPropertyChanged(nameof(Question));
            }
        }

        [PervasiveIdentifier("RREQDT")]
        public DateTime? Required_Date
        {
            get => _data.Required_Date;
            set
            {
                _data.Required_Date = value;
                OnPropertyChanged(nameof(Required_Date));
            }
        }

        [PervasiveIdentifier("RRECNUM")]
        public string Received_Number
        {
            get => _data.Received_Number;
            set
            {
                _data.Received_Number = value;
                OnPropertyChanged(nameof(Received_Number));
            }
        }

        [PervasiveIdentifier("RSCHIMP")]
        public bool Schedule_Impact
        {
            get => _data.Schedule_Impact;
            set
            {
                _data.Schedule_Impact = value;
                OnPropertyChanged(nameof(Schedule_Impact));
            }
        }

        [PervasiveIdentifier("RTIME")]
        public string Time
        {
            get => _data.Time;
            set
            {
                _data.Time = value;
                OnPropertyChanged(nameof(Time));
            }
        }

        [PervasiveIdentifier("RCOST")]
        public bool Cost_Impact
        {
            get => _data.Cost_Impact;
            set
            {
                _data.Cost_Impact = value;
                OnPropertyChanged(nameof(Cost_Impact));
            }
        }

        /// <summary>
        /// Stored as text, so a value such as "1,250.00" is kept exactly as given, and any
        /// arithmetic needs parsing by the caller.
        /// </summary>
        [PervasiveIdentifier("RAMT")]
        public string Amount
        {
            get => _data.Amount;
            set
            {
                _data.Amount = value;
                OnPropertyChanged(nameof(Amount));
            }
        }

        [PervasiveIdentifier("RANS")]
        public string Answer
        {
            get => _data.Answer;
            set
            {
                _data.Answer = value;
                OnPropertyChanged(nameof(Answer));
            }
        }

        [PervasiveIdentifier("RSTAT")]
        public string RFI_Status
        {
            get => _data.RFI_Status;
            set
            {
                _data.RFI_Status = value;
                OnPropertyChanged(nameof(RFI_Status));
            }
        }

        [PervasiveIdentifier("RANSDT")]
        public DateTime? Answered_Date
        {
            get => _data.Answered_Date;
            set
            {
                _data.Answered_Date = value;
                OnPropertyChanged(nameof(Answered_Date));
            }
        }

        [PervasiveIdentifier("RRETDT")]
        public DateTime? Returned_Date
        {
            get => _data.Returned_Date;
            set
            {
                _data.Returned_Date = value;
                OnPropertyChanged(nameof(Returned_Date));
            }
        }

        [PervasiveIdentifier("RFWDDT")]
        public DateTime? Forwarded_Date
        {
            get => _data.Forwarded_Date;
            set
            {
                _data.Forwarded_Date = value;
                OnPropertyChanged(nameof(Forwarded_Date));
            }
        }

        [PervasiveIdentifier("RCC")]
        public string CC_Field
        {
            get => _data.CC_Field;
            set
            {
                _data.CC_Field = value;
                OnPropertyChanged(nameof(CC_Field));
            }
        }

        [PervasiveIdentifier("RFRWD")]
        public string Forward_Field
        {
            get => _data.Forward_Field;
            set
            {
                _data.Forward_Field = value;
                OnPropertyChanged(nameof(Forward_Field));
            }
        }

        /// <summary>
        /// Set separately from Number and never derived from it in this class, so the two hold
        /// whatever each caller last assigned.
        /// </summary>
        [PervasiveIdentifier("RSRTNUM")]
        public string RNUM_Sort_Key
        {
            get => _data.RNUM_Sort_Key;
            set
            {
                _data.RNUM_Sort_Key = value;
                OnPropertyChanged(nameof(RNUM_Sort_Key));
            }
        }

        [PervasiveIdentifier("RCEID")]
        public double Change_Request_Index
        {
            get => _data.Change_Request_Index;
            set
            {
                _data.Change_Request_Index = value;
                OnPropertyChanged(nameof(Change_Request_Index));
            }
        }

        [PervasiveIdentifier("ROPSTMP")]
        public string Operator_Stamp
        {
            get => _data.Operator_Stamp;
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged(nameof(Operator_Stamp));
            }
        }

        /// <summary>
        /// Overrides the base member and is the only non-nullable date in this class; it has no
        /// entry in the description dictionary.
        /// </summary>
        [PervasiveIdentifier("RDTSTMP")]
        public override DateTime DateTimeStamp
        {
            get => _data.DateTimeStamp;
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }

        /// <summary>
        /// Overrides a base member, so reads and writes through EntityBase reach this struct field.
        /// </summary>
        [PervasiveIdentifier("RRWID")]
        public override string Row_ID
        {
            get => _data.Row_ID;
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged(nameof(Row_ID));
            }
        }

        /// <summary>
        /// Unlike Row_ID, this is not an override, yet like the other columns it has a dictionary
        /// entry.
        /// </summary>
        [PervasiveIdentifier("RRWVR")]
        public string Row_Version
        {
            get => _data.Row_Version;
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged(nameof(Row_Version));
            }
        }

        /// <summary>
        /// An auto-property overriding the base, stored outside _data; it starts null, and its
        /// setter does not call OnPropertyChanged.
        /// </summary>
        public override ArrayList Links { get; set; }

        /// <summary>
        /// Also an auto-property outside the struct; it starts null, and assigning it calls nothing
        /// else.
        /// </summary>
        public override string Notes { get; set; }
    }
}
