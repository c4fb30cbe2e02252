namespace VelreLor.AccountingCore.Entities
{
    #region Using Directives
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #endregion

    /// <summary>
    /// Represents one visitor record of a field report.
    /// </summary>
    public class PJFRVisitor : EntityBaseNotesAndAttachments<PJFRVisitorKey>
    {
        /// <summary>
        /// Backing field storage for this entity.
        /// </summary>
        private struct PJFRVisitorData
        {
            /// <summary>
            /// All values sit in one struct, so a new record starts with 0 for numbers, null for
            /// strings and nullable dates, and false for flags.
            /// </summary>
            internal double Visitor_Index;
            internal double Field_Report_Index;
            /// <summary>
            /// The arrival and departure times are plain strings. Nothing here parses them, checks
            /// their format or checks their order. As strings, "9:00" sorts after "10:00", so parse
            /// them before comparing.
            /// </summary>
            internal string Arrival_Time;
            internal string Departure_Time;
            /// <summary>
            /// All names are held in one string, and nothing here splits or counts them.
            /// </summary>
            internal string Visitor_Names;
            internal string FR_VST_UD_Txt;
            internal DateTime? FR_VST_UD_Dt;
            /// <summary>
            /// Only the custom date can show "not set" as null. For the custom checkbox and number,
            /// false and 0 look the same as a value that was never entered.
            /// </summary>
            internal bool FR_VST_UD_Chk;
            internal double FR_VST_UD_Num;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// Implements the primary key for this entity.
        /// </summary>
        public override PJFRVisitorKey PrimaryKey
        {
            get
            {
                // Every read builds a new key, so editing it does not change Visitor_Index.
                return new PJFRVisitorKey()
                {
                    Visitor_Index = this.Visitor_Index,
                };
            }

            set
            {
                // This raises a Visitor_Index notification and then a PrimaryKey one. A null key
                // throws NullReferenceException.
                this.Visitor_Index = value.Visitor_Index;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        private PJFRVisitorData _data;

        /// <summary>
        /// Gets the human readable description for the specified property name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Only null is rejected. An unknown or differently cased name returns null.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string result;
            // result stays null on a miss. DateTimeStamp has no entry, so its lookup returns null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out result);
            return result;
        }

        /// <summary>
        /// Static dictionary containing the mapping from business rule property names to human readable descriptions.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ "Visitor_Index", "Visitor Index" },
            { "Field_Report_Index", "Field Report Index" },
            { "Arrival_Time", "Arrival Time" },
            { "Departure_Time", "Departure Time" },
            { "Visitor_Names", "Visitor Names" },
            { "FR_VST_UD_Txt", "Custom Text" },
            { "FR_VST_UD_Dt", "Custom Date" },
            { "FR_VST_UD_Chk", "Custom Checkbox" },
            { "FR_VST_UD_Num", "Custom Number" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" },
		};

		/// <summary>
		/// Gets or sets the Visitor_Index used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSID")]
		public double Visitor_Index
		{
			get { return this._data.Visitor_Index; }
			set
			{
				// No equality check is made before storing, so assigning the current value still
				// calls OnPropertyChanged.
				this._data.Visitor_Index = value;
				// This string must match the property name and its dictionary key. A rename that
				// skips it breaks notification and lookup.
				this.OnPropertyChanged("Visitor_Index");
			}
		}

		/// <summary>
		/// Gets or sets the Field_Report_Index used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSFRID")]
		public double Field_Report_Index
		{
			get { return this._data.Field_Report_Index; }
			set
			{
				this._data.Field_Report_Index = value;
				this.OnPropertyChanged("Field_Report_Index");
			}
		}

		/// <summary>
		/// Gets or sets the Arrival_Time used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSARTIM")]
		public string Arrival_Time
		{
			get { return this._data.Arrival_Time; }
			set
			{
				this._data.Arrival_Time = value;
				this.OnPropertyChanged("Arrival_Time");
			}
		}

		/// <summary>
		/// Gets or sets the Departure_Time used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSDTTIM")]
		public string Departure_Time
		{
			get { return this._data.Departure_Time; }
			set
			{
				this._data.Departure_Time = value;
				this.OnPropertyChanged("Departure_Time");
			}
		}

		/// <summary>
		/// Gets or sets the Visitor_Names used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSNAMES")]
		public string Visitor_Names
		{
			get { return this._data.Visitor_Names; }
			set
			{
				this._data.Visitor_Names = value;
				this.OnPropertyChanged("Visitor_Names");
			}
		}

		/// <summary>
		/// Gets or sets the FR_VST_UD_Txt used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSCUST1")]
		public string FR_VST_UD_Txt
		{
			get { return this._data.FR_VST_UD_Txt; }
			set
			{
				this._data.FR_VST_UD_Txt = value;
				this.OnPropertyChanged("FR_VST_UD_Txt");
			}
		}

		/// <summary>
		/// Gets or sets the FR_VST_UD_Dt used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSCUST2")]
		public DateTime? FR_VST_UD_Dt
		{
			get { return this._data.FR_VST_UD_Dt; }
			set
			{
				this._data.FR_VST_UD_Dt = value;
				this.OnPropertyChanged("FR_VST_UD_Dt");
			}
		}

		/// <summary>
		/// Gets or sets the FR_VST_UD_Chk used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSCUST3")]
		public bool FR_VST_UD_Chk
		{
			get { return this._data.FR_VST_UD_Chk; }
			set
			{
				this._data.FR_VST_UD_Chk = value;
				this.OnPropertyChanged("FR_VST_UD_Chk");
			}
		}

		/// <summary>
		/// Gets or sets the FR_VST_UD_Num used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSCUST4")]
		public double FR_VST_UD_Num
		{
			get { return this._data.FR_VST_UD_Num; }
			set
			{
				this._data.FR_VST_UD_Num = value;
				this.OnPropertyChanged("FR_VST_UD_Num");
			}
		}

		/// <summary>
		/// Gets or sets the Operator_Stamp used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSSTMP")]
		public string Operator_Stamp
		{
			get { return this._data.Operator_Stamp; }
			set
			{
				this._data.Operator_Stamp = value;
				this.OnPropertyChanged("Operator_Stamp");
			}
		}

		/// <summary>
		/// Gets or sets the DateTimeStamp used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSDSTMP")]
		public override DateTime DateTimeStamp
		{
			get { return this._data.DateTimeStamp; }
			set
			{
				this._data.DateTimeStamp = value;
				this.OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Gets or sets the Row_ID used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSRWID")]
		public override string Row_ID
		{
			get { return this._data.Row_ID; }
			set
			{
				this._data.Row_ID = value;
				this.OnPropertyChanged("Row_ID");
			}
		}

		/// <summary>
		/// Gets or sets the Row_Version used for database storage.
		/// </summary>
		[PervasiveIdentifier("VSRWVR")]
		public string Row_Version
		{
			get { return this._data.Row_Version; }
			set
			{
				this._data.Row_Version = value;
				this.OnPropertyChanged("Row_Version");
			}
		}

        /// <summary>
        /// Gets or Sets any joined entities.
        /// </summary>
        public override ArrayList Links { get; set; }

        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        public override string Notes { get; set; }
    }

    /// <summary>
    /// Defines the key for this Entity.
    /// </summary>
    public class PJFRVisitorKey
    {
        /// <summary>
        /// Equals is not overridden, so compare Visitor_Index values rather than key instances.
        /// </summary>
        public double Visitor_Index { get; set; }
    }

}
